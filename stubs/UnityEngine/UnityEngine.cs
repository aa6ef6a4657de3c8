// A stand-in of the game engine's namespace UnityEngine: only what src/ and the example call.
// Nothing is drawn, and there is no physics engine: a Rigidbody only moves by its velocity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 one => new Vector3(1f, 1f, 1f);
    public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";

    internal N.Vector3 ToNumerics() => new N.Vector3(x, y, z);
    internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
}

public struct Color
{
    public float r, g, b, a;

    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

    public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
}

public enum PrimitiveType { Sphere, Cylinder, Cube }
public enum Space { World, Self }
public enum KeyCode { Space }

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
}

public static class Random
{
    static readonly System.Random random = new System.Random();

    public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    public static float value => (float)random.NextDouble();
}

public static class Time
{
    public static float deltaTime;
}

public static class Input
{
    internal static HashSet<string> held = new HashSet<string>(), last = new HashSet<string>();
    public static Vector3 mousePosition;

    // Host side: the keys held from the next frame on, named as the scripts name them; the left mouse button is "mouse 0".
    public static void Hold(params string[] keys) => held = new HashSet<string>(keys);

    public static bool GetKey(string name) => held.Contains(name);
    public static bool GetKeyDown(string name) => held.Contains(name) && !last.Contains(name);
    public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
    public static bool GetMouseButton(int button) => GetKey("mouse " + button);
    public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
}

// Host side: the scene's objects, and one frame as the engine runs it: physics, then each script's Start (once) and Update.
public static class Scene
{
    public static readonly List<GameObject> objects = new List<GameObject>();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
            body.transform.position = Vector3.From(body.transform.position.ToNumerics() + body.velocity.ToNumerics() * deltaTime);
        foreach (var script in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
        {
            if (!script.started)
            {
                script.started = true;
                Call(script, "Start");
            }
            Call(script, "Update");
        }
        Input.last = Input.held;
    }

    static void Call(MonoBehaviour script, string method) =>
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
}

public class GameObject
{
    public string name;
    public Transform transform;
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Scene.objects.Add(this);
    }

    public static GameObject CreatePrimitive(PrimitiveType type)
    {
        var primitive = new GameObject(type.ToString());
        // In this stub the primitive gets a blank Material with a null name and zero colour, plus
        // a plain Collider. Unity instead gives it its default material and a collider that
        // matches the primitive's shape.
        primitive.AddComponent<Renderer>().sharedMaterial = new Material();
        primitive.AddComponent<Collider>();
        return primitive;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;
}

public class Transform : Component
{
    public Vector3 position;
    public Vector3 localScale = Vector3.one;
    public N.Quaternion rotation = N.Quaternion.Identity;

    public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self)
    {
        var turn = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.ToNumerics()), angle * MathF.PI / 180f);
        rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
    }

    public void Translate(Vector3 translation) =>
        position = Vector3.From(position.ToNumerics() + N.Vector3.Transform(translation.ToNumerics(), rotation));
}

public class Material
{
    public string name;
    public Color color;
}

public class Renderer : Component
{
    public bool enabled = true;
    public Material sharedMaterial;
    /// <summary>
    /// In this stub this returns the shared material itself, so a change to it reaches every holder
    /// of that Material. Unity's Renderer.material makes and assigns a copy for this renderer the
    /// first time it is read.
    /// </summary>
    public Material material => sharedMaterial;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class Collider : Component { }

public class Camera : Component
{
    /// <summary>
    /// In this stub the size is fixed at 640 by 480 pixels, whereas Unity gives the camera's actual
    /// pixel size.
    /// </summary>
    public int pixelWidth => 640;
    public int pixelHeight => 480;

    public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
}
