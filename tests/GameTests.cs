/*
 * Each test rebuilds the scene, feeds commands through Game.Step and checks the printed lines and
 * the objects' state. GameObject.all and Time.timeScale are static, so the constructor resets them
 * before each build.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so this runs before each one and keeps earlier
    /// objects and a stopped clock out of it.
    /// </summary>
    public GameTests()
    {
        GameObject.all.Clear();
        Time.timeScale = 1;
        Game.Build();
    }

    /// <summary>
    /// Sends console output to a buffer, so the result holds every line printed during these
    /// commands: the state line that Step writes after each one and any logged message.
    /// </summary>
    static string[] Play(params string[] commands)
    {
        StringWriter log = new();
        Console.SetOut(log);
        Array.ForEach(commands, Game.Step);
        return log.ToString().Split('\n');
    }

    [Fact]
    public void ButtonsStoreCharacterAndOpenStorePage()
    {
        for (int i = 0; i < 3; i++)
        {
            Play("SelectedCharacter" + (i + 1));
            Assert.Equal(i, PlayerPrefs.GetInt("Controller"));
        }
        Assert.Contains("https://play.google.com/store/apps/details?id=com.example.game", Play("Rateus"));
    }

    [Fact]
    public void WaterRespawnsOnceAfterThreeSeconds()
    {
        Transform player = Game.Player.GetComponent<Transform>();
        // Starts from a rotation that is not identity, so the check after the respawn shows that
        // the rotation was reset.
        player.rotation = default;
        Rigidbody body = Game.Player.GetComponent<Rigidbody>();
        // Exactly one "fell into water" over three commands: the second hit, a second later, logs
        // nothing.
        Assert.Single(Play("WATER", "1", "WATER"), "fell into water");
        Assert.True(body.isKinematic && Game.Waiting.activeSelf);
        // Together with the 1 s already played, this passes the three seconds.
        Play("2.1");
        Assert.Contains(player.position, Game.Player.GetComponent<respwan>().positions);
        Assert.Equal(Quaternion.identity, player.rotation);
        Assert.False(body.isKinematic || Game.Waiting.activeSelf);
    }

    [Fact]
    public void CubePushesForwardTimesSpeed()
    {
        Play("cube");
        // Forward (0, 0, 1) times the speed of 10 set in Build.
        Assert.Equal(new Vector3(0, 0, 10), Game.Player.GetComponent<Rigidbody>().force);
    }

    [Fact]
    public void FuelCountsDownAndFillFollows()
    {
        Assert.Contains("fuel 90 fill 0.75", Play("30")[0]);
    }

    [Fact]
    public void EmptyTankStopsShowsAdOnceThenContinueResets()
    {
        Assert.Single(Play("120", "1"), "ShowInterstitial");
        Assert.Equal((0f, 0f, false), (Time.timeScale, AudioListener.volume, Game.Continue.activeSelf));
        // timeScale is 0 here, so in this engine only unscaled time can pass before Continue
        // appears.
        Play("0.6");
        Assert.True(Game.Continue.activeSelf);
        Play("Resettimer");
        Assert.Equal((120f, 1f, 1f, false), (Game.Timer.timer, Time.timeScale, AudioListener.volume, Game.Continue.activeSelf));
    }
}
