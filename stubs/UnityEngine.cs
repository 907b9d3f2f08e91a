// Stands in for the Unity engine: only what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
}

public struct LayerMask
{
    public int value;

    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
}

public enum KeyCode { Space }

public enum ForceMode2D { Impulse }

public class GameObject
{
    public int layer;
    public Vector2 size;
    public Transform transform = new();
    public List<Component> components = new();

    public GameObject() => SceneManager.objects.Add(this);

    public T AddComponent<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    // As Unity calls the scripts' private Awake, Start, Update...
    public void SendMessage(string method)
    {
        foreach (var c in components)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }
}

public class Transform
{
    public Vector2 position;
    /// <summary>
    /// This is always (0, 1) in this stub, unlike Unity, where up turns with the transform's
    /// rotation.
    /// </summary>
    public Vector2 up => new Vector2(0, 1);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);

    /// <summary>
    /// This stub removes the object at once, while Unity destroys it only after the current frame's
    /// updates.
    /// </summary>
    public static void Destroy(GameObject obj) => SceneManager.objects.Remove(obj);
}

public class Animator : Component
{
    public Dictionary<string, bool> bools = new();

    public void SetBool(string name, bool value) => bools[name] = value;
}

public class SpriteRenderer : Component
{
    public bool flipX;
}

public class Rigidbody2D : Component
{
    public float gravityScale = 1;
    /// <summary>
    /// Nothing in this stub integrates velocity or applies gravityScale, unlike Unity's physics, so
    /// velocity never changes the position here.
    /// </summary>
    public Vector2 velocity;

    // Mass 1: an impulse adds to the velocity.
    public void AddForce(Vector2 force, ForceMode2D mode)
    {
        velocity.x += force.x;
        velocity.y += force.y;
    }
}

public static class Physics2D
{
    // Touches the box (size about position) of an object on a layer in the mask?
    public static bool OverlapCircle(Vector2 point, float radius, LayerMask layerMask) =>
        SceneManager.objects.Any(o => (layerMask.value & 1 << o.layer) != 0
            && SquaredGap(point.x - o.transform.position.x, o.size.x) + SquaredGap(point.y - o.transform.position.y, o.size.y) <= radius * radius);

    static float SquaredGap(float d, float size) => MathF.Pow(Math.Max(Math.Abs(d) - size / 2, 0), 2);
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static KeyCode? keyDown;

    public static float GetAxis(string axis) => axes[axis];

    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public static class Time
{
    public static float fixedDeltaTime = 0.02f;
}
