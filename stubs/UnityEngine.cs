// A plain stand-in for the Unity engine: only what src/ uses, played in simulated time by example/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only null counts as false here; in Unity a destroyed object also tests false.
    /// </summary>
    public static implicit operator bool(Object o) => o is not null;
}

public class SerializeField : Attribute
{
}

public class GameObject : Object
{
    public static List<GameObject> all = new();
    public List<Component> components = new();
    public string tag;
    public bool activeSelf = true;

    public GameObject()
    {
        all.Add(this);
        AddComponent<Transform>();
    }

    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// A method that no component has is skipped silently, while Unity's default SendMessage logs
    /// an error when nothing receives it.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            component.Call(methodName, value);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.GetComponent<Transform>();

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal object Call(string methodName, object value = null)
    {
        MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        return method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class MonoBehaviour : Component
{
    private bool started;
    private List<IEnumerator> coroutines = new();

    // The engine's part of one frame.
    public static void Frame(float seconds)
    {
        Time.unscaledDeltaTime = seconds;
        Time.deltaTime = seconds * Time.timeScale;
        foreach (MonoBehaviour behaviour in GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
        {
            // Coroutines started during this frame begin to wait from the next one.
            IEnumerator[] running = behaviour.coroutines.ToArray();
            if (!behaviour.started)
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            behaviour.Call("Update");
            foreach (IEnumerator routine in running)
            {
                if (!((WaitForSeconds)routine.Current).Waiting() && !routine.MoveNext())
                {
                    behaviour.coroutines.Remove(routine);
                }
            }
        }
    }

    public void StartCoroutine(string methodName, object value) => StartCoroutine((IEnumerator)Call(methodName, value));

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            coroutines.Add(routine);
        }
    }
}

public class WaitForSeconds(float seconds)
{
    internal virtual float Step => Time.deltaTime;

    internal bool Waiting() => (seconds -= Step) > 0;
}

public class WaitForSecondsRealtime(float seconds) : WaitForSeconds(seconds)
{
    internal override float Step => Time.unscaledDeltaTime;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    /// <summary>
    /// Fixed and blind to rotation, unlike Unity, where forward turns with the transform.
    /// </summary>
    public Vector3 forward => new(0, 0, 1);
}

public class Rigidbody : Component
{
    public bool isKinematic;
    public Vector3 force;

    /// <summary>
    /// Keeps only the last force and ignores the mode, while Unity's Rigidbody adds it to the
    /// body's motion.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => this.force = force;
}

public enum ForceMode
{
    Acceleration
}

public class Collider : Component
{
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);

    public override string ToString() => $"({x}, {y}, {z})";
}

public record struct Quaternion(float x, float y, float z, float w)
{
    public static Quaternion identity => new(0, 0, 0, 1);
}

public static class Time
{
    public static float deltaTime, unscaledDeltaTime, timeScale = 1;
}

public static class AudioListener
{
    public static float volume = 1;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    /// <summary>
    /// Prints the address instead of opening it as Unity does.
    /// </summary>
    public static void OpenURL(string url) => Console.WriteLine(url);
}

public static class PlayerPrefs
{
    private static Dictionary<string, int> ints = new();

    public static void SetInt(string key, int value) => ints[key] = value;

    public static int GetInt(string key) => ints.GetValueOrDefault(key);
}

public static class Random
{
    private static System.Random random = new();

    public static int Range(int min, int max) => random.Next(min, max);
}
