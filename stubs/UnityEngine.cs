// A stand-in for the Unity engine, with what src/ and a host call. Frames and delays pass at once:
// coroutines run to their end and Invoke calls straight away.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 MoveTowards(Vector3 from, Vector3 to, float step)
    {
        float dx = to.x - from.x, dy = to.y - from.y, dz = to.z - from.z;
        float length = (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
        step /= length;
        return length == 0 || step >= 1 ? to : new Vector3(from.x + dx * step, from.y + dy * step, from.z + dz * step);
    }
}

public class Transform { public Vector3 position; }

public static class Time { public const float deltaTime = 0.02f; }

public static class Application
{
    public static int loadedLevel;
    /// <summary>
    /// Unity loads a scene here, but this stub only records the index and drops every object at
    /// once, so tag searches find nothing afterward.
    /// </summary>
    public static void LoadLevel(int level) { loadedLevel = level; GameObject.all.Clear(); }
}

public class GameObject
{
    internal static List<GameObject> all = new();
    List<Component> components = new();
    public string tag;
    public Transform transform = new();

    /// <summary>
    /// The name is ignored here, while Unity gives the object that name.
    /// </summary>
    public GameObject(string name) => all.Add(this);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

    public static GameObject FindGameObjectWithTag(string tag) => all.Find(o => o.tag == tag);

    /// <summary>
    /// When no component has a matching method nothing happens here, whereas Unity by default logs
    /// an error.
    /// </summary>
    public void SendMessage(string name, object value = null) => components.ForEach(c => c.Call(name, value));
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public AudioSource audio => GetComponent<AudioSource>();

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

    internal object Call(string name, object value = null)
    {
        MethodInfo method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        return method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(string name)
    {
        IEnumerator routine = (IEnumerator)Call(name);
        while (routine.MoveNext()) { }
    }

    public void Invoke(string name, float time) => Call(name);
}

public class Collider2D : Component { }

public class AudioClip { }

public class Animator : Component
{
    public Dictionary<string, bool> bools = new();
    public string played;

    public void SetBool(string name, bool value) => bools[name] = value;
    public void Play(string name) => played = name;
}

public class AudioSource : Component
{
    public AudioClip clip;
    public float volume = 1;
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public class Camera : Component
{
    public float orthographicSize = 5;
    public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
}
