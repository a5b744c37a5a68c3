// A plain stand-in for the Unity engine, which can't run here: only what is called, and no
// rendering, sound or physics. Engine.Frame is the player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// The rotation argument is ignored here, unlike Unity, which gives the copy that rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new(original.name, original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { transform = { position = position } };
}

public class GameObject : Object
{
    public static List<GameObject> scene = new(); // the loaded scene's objects
    public string tag;
    public Transform transform = new();
    public Component[] components;

    public GameObject(string name, params Component[] components)
    {
        this.name = name;
        this.components = components;
        foreach (var c in components) c.gameObject = this;
        scene.Add(this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class BoxCollider : Collider { }
public class MeshCollider : Collider { }
public class Material : Object { }
public class AudioClip : Object { }
public class MeshRenderer : Component { public Material material; }

public class AudioSource : Component
{
    public List<AudioClip> played = new();
    public bool paused;
    public void PlayOneShot(AudioClip clip) => played.Add(clip);
    public void Pause() => paused = true;
}

public enum ForceMode { VelocityChange }

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public struct Quaternion { }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public class Transform
{
    /// <summary>
    /// forward stays (0, 0, 1) whatever the rotation, unlike Unity, where it follows the object's
    /// rotation.
    /// </summary>
    public Vector3 position, eulerAngles, forward = new(0, 0, 1);
    public Quaternion rotation;
    /// <summary>
    /// Angles add up without wrapping, unlike Unity, whose eulerAngles read back within 0 to 360.
    /// </summary>
    public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public static class Time { public static float time, deltaTime; }

public enum KeyCode { Alpha1, Alpha2 }

public static class Input
{
    public static KeyCode? key;
    public static int? mouseButton;
    public static bool GetKeyDown(KeyCode k) => key == k;
    public static bool GetMouseButtonDown(int button) => mouseButton == button;
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static bool HasKey(string key) => ints.ContainsKey(key);
    /// <summary>
    /// A missing key throws here, unlike Unity, which returns 0.
    /// </summary>
    public static int GetInt(string key) => ints[key];
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Application { public static void Quit() => Environment.Exit(0); }

public static class Engine
{
    static HashSet<MonoBehaviour> started = new();

    // Start once, then Update, on each enabled script; the frame's input then clears
    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds;
        Time.time += seconds;
        var scripts = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        foreach (var s in scripts.Where(s => s.enabled && started.Add(s))) Send(s, "Start");
        foreach (var s in scripts.Where(s => s.enabled)) Send(s, "Update");
        Input.key = null;
        Input.mouseButton = null;
    }

    // Calls the script's method of that name, private or not
    public static void Send(Component script, string message, params object[] args) =>
        script?.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
}
