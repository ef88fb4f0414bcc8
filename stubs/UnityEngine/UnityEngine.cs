// A stand-in of Unity for running the scripts here: only the members that the scripts and the example call,
// doing the plain work behind them. It draws nothing and runs no physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Here Destroy removes a GameObject from the scene at once and does nothing for a component;
    /// Unity destroys either kind, after the current frame.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj is GameObject go)
        {
            GameObject.all.Remove(go);
        }
    }

    /// <summary>
    /// The clone takes only the prefab's name, with "(Clone)" added, and its tag, and no
    /// components; Unity copies every component and child.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        GameObject prefab = (GameObject)original;
        GameObject clone = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
        clone.transform.position = position;
        clone.transform.rotation = rotation;
        return clone;
    }
}

public class GameObject : Object
{
    // The active scene: every object made and not destroyed.
    public static List<GameObject> all = new List<GameObject>();

    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform;
    private List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public static GameObject Find(string name) => all.Find(go => go.activeSelf && go.name == name);

    public static GameObject FindWithTag(string tag) => all.Find(go => go.activeSelf && go.tag == tag);

    public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    public bool CompareTag(string tag) => this.tag == tag;

    public void SetActive(bool value) => activeSelf = value;

    public void SendMessage(string methodName, object value = null)
    {
        foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            // A message that no script handles is ignored here; Unity by default logs an error for
            // it.
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 localScale = new Vector3(1, 1, 1);

    public Quaternion localRotation { get => rotation; set => rotation = value; }

    // Turns the forward axis (z) towards the target, keeping the world's up.
    public void LookAt(Transform target)
    {
        Vector3 d = target.position - position;
        float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z));
        rotation = Quaternion.Euler(pitch * 180 / MathF.PI, MathF.Atan2(d.x, d.z) * 180 / MathF.PI, 0);
    }
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour { }

public class Canvas : Behaviour { }

public class MeshRenderer : Behaviour
{
    public Material material;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class Collider : Component { }

public class ParticleSystem : Component { }

public class Collision
{
    public GameObject gameObject;
}

public class Material
{
    public Color color;

    public override string ToString() => color.ToString();
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public float x, y, z, w;

    public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);

    public static Quaternion identity => new Quaternion(0, 0, 0, 1);

    // Unity's order: around z, then x, then y, in degrees.
    public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);

    static Quaternion Axis(float degrees, float ax, float ay, float az)
    {
        float half = degrees * MathF.PI / 360, s = MathF.Sin(half);
        return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
        a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    public override string ToString() => $"({x:F5}, {y:F5}, {z:F5}, {w:F5})";
}

public struct Color
{
    public float r, g, b, a;

    public Color(float r, float g, float b) => (this.r, this.g, this.b, a) = (r, g, b, 1);

    public static Color green => new Color(0, 1, 0);

    public static Color white => new Color(1, 1, 1);

    public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
}

public static class Time
{
    public static float timeScale = 1f;

    // One frame is a fiftieth of a second, scaled like Unity's.
    public static float deltaTime => 0.02f * timeScale;
}

public static class Random
{
    static System.Random random = new System.Random();

    public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
}

public static class QualitySettings
{
    static int level;

    public static int GetQualityLevel() => level;

    public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
}

public static class Resources
{
    // The prefabs that the host hands in by name.
    public static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

    public static Object Load(string path) => prefabs.GetValueOrDefault(path);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    const string path = "PlayerPrefs.txt";
    static Dictionary<string, int> ints = Read();

    // Reads afresh what the last Save wrote, in the working folder.
    public static void Load() => ints = Read();

    /// <summary>
    /// Only ints are kept, in a text file in the working folder that is read on first use; Unity
    /// stores floats and strings too, in a platform store.
    /// </summary>
    static Dictionary<string, int> Read() => !File.Exists(path) ? new Dictionary<string, int>()
        : File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));

    public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) => ints[key] = value;

    public static void Save() => File.WriteAllLines(path, ints.Select(pair => pair.Key + "=" + pair.Value));
}
