// Stand-in for the Unity engine, which cannot run here: only the members that the project's code calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public Transform transform = new();
    public string tag;
    private List<Component> components;

    public Component() => components = [this];
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { transform = transform, components = components };
        components.Add(c);
        return c;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(c, value == null ? null : new[] { value });
    }
}

public class MonoBehaviour : Component { }
public class Camera : Component { }
public class Collider : Component { }
public class Collision { }
public class AudioClip { }

public class Transform { public Vector3 position, forward; }

public class Rigidbody : Component { public Vector3 velocity, angularVelocity; }

public class AudioSource : Component
{
    public AudioClip clip;
    public float volume { get; set => field = Math.Clamp(value, 0, 1); }
    public void PlayOneShot(AudioClip clip) => Console.WriteLine($"sound at volume {volume}");
}

public class ParticleSystem : Component { public void Play() => Console.WriteLine("kick dust"); }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 zero => new(0, 0, 0);
    public static Vector3 up => new(0, 1, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    /// <summary>
    /// A zero vector yields NaN components here, while Unity returns Vector3.zero for a vector that
    /// is too short.
    /// </summary>
    public Vector3 normalized => new(x / magnitude, y / magnitude, z / magnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public override string ToString() => $"({x}, {y}, {z})";
}
