// Stand-in for the Unity engine, in plain C#: no rendering, no physics simulation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public class Object
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    internal static void Call(object target, string methodName) => target.GetType().GetMethod(methodName, Members)?.Invoke(target, null);

    public static T[] FindObjectsOfType<T>() where T : Object => GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();

    // Copies the GameObject; fields pointing into it point into the copy.
    public static T Instantiate<T>(T original) where T : Object
    {
        var source = (original as Component).gameObject;
        var copy = new GameObject();
        copy.SetActive(false);
        var map = new Dictionary<object, object>();
        copy.components = source.components.Select(c => (Component)(map[c] = c.MemberwiseClone())).ToList();
        foreach (var component in copy.components)
        {
            component.gameObject = copy;
            foreach (var field in component.GetType().GetFields(Members))
            {
                if (field.GetValue(component) is Component value && map.TryGetValue(value, out var mapped))
                {
                    field.SetValue(component, mapped);
                }
            }
        }

        // Awake is sent even when the source is inactive, and child objects are not copied; Unity
        // copies the hierarchy and defers Awake for inactive copies.
        copy.SendMessage("Awake");
        copy.SetActive(source.activeSelf);
        return (T)map[original];
    }
}

public class GameObject : Object
{
    internal static readonly List<GameObject> all = new();
    internal List<Component> components = new();

    public GameObject()
    {
        AddComponent<Transform>();
        all.Add(this);
    }

    public bool activeSelf { get; private set; } = true;
    public Transform transform => (Transform)components[0];
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        // Awake runs here even on an inactive GameObject; Unity defers it until the object is
        // first activated.
        Call(component, "Awake");
        if (activeSelf)
        {
            Call(component, "OnEnable");
        }

        return component;
    }

    public void SetActive(bool value)
    {
        if (activeSelf != value)
        {
            activeSelf = value;
            SendMessage(value ? "OnEnable" : "OnDisable");
        }
    }

    public void SendMessage(string methodName) => components.ForEach(c => Call(c, methodName));
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
}

public class MonoBehaviour : Component
{
}

// Position and rotation are in world space.
public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
    private N.Quaternion _rotation = N.Quaternion.Identity;

    public Vector3 right
    {
        get => N.Vector3.Transform(N.Vector3.UnitX, _rotation);
        set
        {
            // Shortest turn of the x axis onto value.
            N.Vector3 from = right, to = N.Vector3.Normalize(value);
            var dot = N.Vector3.Dot(from, to);
            // Unity instead sets rotation to the turn from world x onto value, dropping the old
            // rotation; here the old rotation is kept and turned further.
            _rotation = N.Quaternion.Normalize(new N.Quaternion(dot < -0.9999f ? up : N.Vector3.Cross(from, to), 1 + dot)) * _rotation;
        }
    }

    public Vector3 up => N.Vector3.Transform(N.Vector3.UnitY, _rotation);
    public Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, _rotation);

    // Turns by z, x, then y degrees about its own axes.
    public void Rotate(float x, float y, float z) =>
        _rotation *= N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => N.Vector3.Add(a, b);
    public static Vector3 operator *(Vector3 a, float d) => N.Vector3.Multiply(a, d);
    public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
    public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
}

public struct Vector2
{
    public float x, y;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Collider2D : Component
{
}

public static class Physics2D
{
    private static readonly HashSet<(Collider2D, Collider2D)> Ignored = new();

    public static void IgnoreCollision(Collider2D a, Collider2D b) => Ignored.Add((a, b));
    /// <summary>
    /// Order matters here: (b, a) is not found after IgnoreCollision(a, b), while in Unity the pair
    /// is unordered.
    /// </summary>
    public static bool GetIgnoreCollision(Collider2D a, Collider2D b) => Ignored.Contains((a, b));
}

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
}

public class Camera : Component
{
    public static Camera main;
}

public class Sprite : Object
{
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
}

public static class Time
{
    public static float deltaTime;
}

public static class Mathf
{
    public const float Deg2Rad = MathF.PI / 180;

    public static float Abs(float f) => Math.Abs(f);
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Random
{
    private static readonly System.Random Source = new();

    public static float Range(float min, float max) => min + (float)Source.NextDouble() * (max - min);
}
