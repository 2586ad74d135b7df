// Stand-in for the Unity engine: only what the scripts and the start call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    /// <summary>
    /// Unity also treats destroyed objects as false, but this stub only checks for null.
    /// </summary>
    public static implicit operator bool(Object o) => o is not null;
}

public class GameObject : Object
{
    public Transform transform;
    public bool activeSelf = true;
    List<Component> components = new();

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
    public bool activeInHierarchy => activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { var added = new T { gameObject = this }; components.Add(added); return added; }

    /// <summary>
    /// Components without the method are skipped silently, while Unity by default logs an error
    /// when nothing receives the message.
    /// </summary>
    public void SendMessage(string methodName) => components.ForEach(component =>
        component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
    List<Transform> children = new();
    public Transform GetChild(int index) => children[index];
    /// <summary>
    /// Unlike Unity, the old parent keeps this child in its list, and a null parent throws.
    /// </summary>
    public void SetParent(Transform newParent) { parent = newParent; newParent.children.Add(this); }
}

public record struct Vector3(float x, float y, float z);
public record struct Quaternion(float x, float y, float z, float w);
public record struct Color(float r, float g, float b, float a) { public static readonly Color yellow = new(1, 0.92f, 0.016f, 1); }

public class Sprite : Object { }

public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

public static class PlayerPrefs
{
    public static int GetInt(string key) => File.Exists("PlayerPrefs.txt") ? File.ReadLines("PlayerPrefs.txt")
        .Where(line => line.StartsWith(key + "=")).Select(line => int.Parse(line.Substring(key.Length + 1))).LastOrDefault() : 0;
    public static void SetInt(string key, int value) => File.AppendAllText("PlayerPrefs.txt", "\n" + key + "=" + value);
}

public class AudioSource : Behaviour { public void Play() => System.Console.WriteLine(gameObject.name + " played"); }
