// The host: builds the scene that the Inspector would hold, then plays one command a line.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Shared by Build and Step; each call to Build replaces them with new objects.
    /// </summary>
    public static GameObject Player, Waiting, UI, Continue;
    public static timerScript Timer;

    public static void Build()
    {
        Player = new GameObject { tag = "Player" };
        Player.AddComponent<Rigidbody>();
        respwan fall = Player.AddComponent<respwan>();
        // The respwan field Player is not public, so reflection fills it, as the Inspector would;
        // here it points at the player's own transform.
        typeof(respwan).GetField("Player", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fall, fall.transform);
        fall.positions = new Vector3[] { new(0, 1, 0), new(20, 1, 0), new(0, 1, 20), new(20, 1, 20) };
        Waiting = new GameObject();
        // Waiting and Continue start hidden; the printed line shows when something switches them
        // on.
        Waiting.SetActive(false);
        fall.waiting = Waiting;
        fall.speed = 10;

        UI = new GameObject();
        UI.AddComponent<Text>();
        Timer = UI.AddComponent<timerScript>();
        Timer.timer = 120;
        Timer.fuelimage = UI.AddComponent<Image>();
        Continue = new GameObject();
        Continue.SetActive(false);
        Timer.Continuee = Continue;
        UI.AddComponent<playerprefss>();
        UI.AddComponent<rateus>().bundleID = "com.example.game";
        // One frame of 0.1 s, so every MonoBehaviour on Player and UI has run Start before the
        // first command.
        MonoBehaviour.Frame(0.1f);
    }

    // Seconds to play, WATER or cube to hit the player, or a button.
    public static void Step(string command)
    {
        if (float.TryParse(command, out float seconds))
        {
            // Plays whole tenths of a second: "2.1" gives 21 frames of 0.1 s, and a value that
            // rounds to 0 plays none.
            for (int i = 0; i < Math.Round(seconds * 10); i++)
            {
                MonoBehaviour.Frame(0.1f);
            }
        }
        else if (command == "WATER" || command == "cube")
        {
            // A new object tagged with the command carries the Collider passed to OnTriggerEnter
            // on each of the player's components.
            Player.SendMessage("OnTriggerEnter", new GameObject { tag = command }.AddComponent<Collider>());
        }
        else
        {
            // Any other word is called as a method on the UI object's components, and those
            // without such a method ignore it.
            UI.SendMessage(command);
        }
        Rigidbody body = Player.GetComponent<Rigidbody>();
        Console.WriteLine($"fuel {UI.GetComponent<Text>().text} fill {Timer.fuelimage.fillAmount} timeScale {Time.timeScale} volume {AudioListener.volume} continue {Continue.activeSelf}"
            + $" player {body.transform.position} waiting {Waiting.activeSelf} kinematic {body.isKinematic} force {body.force} Controller {PlayerPrefs.GetInt("Controller")}");
    }

    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Step(line.Trim());
        }
    }
}
