// A plain stand-in for the Unity engine: only what the scripts call and what a host needs to drive
// them. No physics and no rendering: positions and velocities are what the caller sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class Object
{
    public string name;

    // Copies a GameObject with its child objects, and names the copy as the engine does.
    public static T Instantiate<T>(T original) where T : Object
    {
        // Only the name and the child hierarchy are copied, not components, tag or position, and a
        // non-GameObject original fails here. Unity clones the whole object with its components.
        GameObject copy = Copy(original as GameObject);
        copy.name += "(Clone)";
        return copy as T;
    }

    static GameObject Copy(GameObject original)
    {
        GameObject copy = new GameObject(original.name);
        foreach (Transform child in original.transform.children)
        {
            copy.transform.children.Add(Copy(child.gameObject).transform);
        }
        return copy;
    }

    // There are no scene loads here.
    public static void DontDestroyOnLoad(Object target) { }
}

public class GameObject : Object
{
    static List<GameObject> all = new List<GameObject>();
    List<Component> components = new List<Component>();
    public string tag;
    public Transform transform;
    public bool activeSelf { get; private set; }

    public GameObject(string name)
    {
        this.name = name;
        activeSelf = true;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public void SetActive(bool value) { activeSelf = value; }

    /// <summary>
    /// Awake runs at once as in Unity, but Start, OnEnable and the frame messages never run by
    /// themselves here; the host must send them.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        Call(component, "Awake", null);
        return component;
    }

    public T GetComponent<T>()
    {
        return (T)(object)components.Find(c => c is T);
    }

    // Calls the method, public or private, with the value where it takes one, on each component that has it.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            Call(component, methodName, value);
        }
    }

    static void Call(Component component, string methodName, object value)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
        {
            method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public static GameObject Find(string name)
    {
        return all.Find(o => o.activeSelf && o.name == name);
    }

    public static GameObject FindGameObjectWithTag(string tag)
    {
        return all.Find(o => o.activeSelf && o.tag == tag);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }

    public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public List<Transform> children = new List<Transform>();

    /// <summary>
    /// Only direct children are matched by name; Unity's Find also accepts a slash-separated path.
    /// </summary>
    public Transform Find(string name)
    {
        return children.Find(t => t.gameObject.name == name);
    }
}

public class Rigidbody : Component { public Vector3 velocity; }
public struct Bounds { public Vector3 size; }
public class Collider : Component { public Bounds bounds; }
public class Collision { }
public class TextAsset : Object { public string text; }

public static class Resources
{
    public static Object Load(string path) { return Load<TextAsset>(path); }

    // Reads Resources/path.*: a text asset, or a GameObject with a child object for each line.
    public static T Load<T>(string path) where T : Object
    {
        // A missing asset throws here, where Unity's Load returns null.
        string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path)), Path.GetFileName(path) + ".*");
        string text = File.ReadAllText(files[0]);
        if (typeof(T) != typeof(GameObject))
        {
            return new TextAsset { text = text } as T;
        }
        GameObject prefab = new GameObject(Path.GetFileName(path));
        foreach (string line in text.Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            prefab.transform.children.Add(new GameObject(line).transform);
        }
        return prefab as T;
    }
}

public static class Screen { public static int width; }
public static class Time { public static float deltaTime; }

public static class Input
{
    public static Vector3 mousePosition;
    // The mouse button pressed in this frame, -1 for none: the host sets it each frame.
    public static int buttonPressed = -1;

    public static bool GetMouseButtonDown(int button) { return button == buttonPressed; }
}

public enum RuntimePlatform { LinuxPlayer, Android }

public static class Application { public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer; }

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for this process, unlike Unity's PlayerPrefs, which keeps them
    /// between launches.
    /// </summary>
    static Dictionary<string, int> ints = new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue) { return ints.GetValueOrDefault(key, defaultValue); }

    public static void SetInt(string key, int value) { ints[key] = value; }
}

// The device's Java plugin: each call is written on the console.
public class AndroidJavaObject
{
    protected string className;

    public AndroidJavaObject(string className) { this.className = className; }

    public void Call(string methodName, params object[] args)
    {
        Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
    }
}

public class AndroidJavaClass : AndroidJavaObject
{
    public AndroidJavaClass(string className) : base(className) { }

    public T CallStatic<T>(string methodName, params object[] args)
    {
        Call(methodName, args);
        return (T)(object)new AndroidJavaObject(className);
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
    public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
    public Vector3 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : this; } }

    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

    public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
}

public struct Quaternion
{
    const float DEG = 180 / MathF.PI;
    N.Quaternion q;

    Quaternion(N.Quaternion q) { this.q = q; }

    public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

    // Degrees about x, y and z, applied as the engine does: z, then x, then y.
    public static Quaternion Euler(float x, float y, float z)
    {
        return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y / DEG, x / DEG, z / DEG));
    }

    public static Quaternion LookRotation(Vector3 f)
    {
        float m = f.magnitude;
        return m == 0 ? identity : Euler(-MathF.Asin(f.y / m) * DEG, MathF.Atan2(f.x, f.z) * DEG, 0);
    }

    public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
    {
        return new Quaternion(N.Quaternion.Lerp(a.q, b.q, Math.Clamp(t, 0, 1)));
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }

    public static Vector3 operator *(Quaternion rotation, Vector3 p)
    {
        N.Vector3 v = N.Vector3.Transform(new N.Vector3(p.x, p.y, p.z), rotation.q);
        return new Vector3(v.X, v.Y, v.Z);
    }
}
