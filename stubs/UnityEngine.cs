// A plain stand-in for the Unity engine: only what src/ and example/ call.
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public float magnitude => MathF.Sqrt(x * x + y * y);
    public Vector2 normalized => magnitude > 0 ? new(x / magnitude, y / magnitude) : this;
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator -(Vector2 a, Vector2 b) => a + b * -1;
    public static Vector2 operator *(Vector2 a, float f) => new(a.x * f, a.y * f);
    public static Vector2 operator *(float f, Vector2 a) => a * f;
    public override string ToString() => $"({x + 0f}, {y + 0f})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

public class Collision2D
{
    public Vector2 relativeVelocity;
}

public static class Time
{
    public static float time;
}

public class Object
{
    public static void Destroy(GameObject obj) => obj.destroyed = true;

    /// <summary>
    /// Only component types are copied here and the rotation is ignored, while Unity's Instantiate
    /// also clones the original's field values.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name, original.components.Select(c => c.GetType()).ToArray());
        copy.GetComponent<Rigidbody2D>().position = position;
        return copy;
    }

    public static T FindObjectOfType<T>() => GameObject.scene.SelectMany(o => o.components.OfType<T>()).FirstOrDefault();
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string name;
    public bool destroyed;
    public List<Component> components;

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        components = types.Select(type => (Component)Activator.CreateInstance(type)).ToList();
        components.ForEach(component => component.gameObject = this);
        scene.Add(this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null) => components.ForEach(component => component.GetType()
        .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : new[] { value }));
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public static List<(GameObject target, string method, float time)> invokes = new();

    public void Invoke(string methodName, float time) => invokes.Add((gameObject, methodName, Time.time + time));
}

public class Rigidbody2D : Component
{
    public Vector2 position, velocity;
    public float gravityScale = 1;
}

public class Camera
{
    public static Camera main = new();

    /// <summary>
    /// Returns the point unchanged, unlike Unity, which converts screen coordinates to world space.
    /// </summary>
    public Vector2 ScreenToWorldPoint(Vector2 position) => position;
}

public static class Input
{
    public static bool mouseButton0;
    public static Vector2 mousePosition;

    /// <summary>
    /// The button number is ignored, so every button reads one flag; Unity reports each button
    /// separately.
    /// </summary>
    public static bool GetMouseButton(int button) => mouseButton0;
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    static Dictionary<string, string> strings = new();

    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
    public static string GetString(string key) => strings.GetValueOrDefault(key, "");
    public static void SetString(string key, string value) => strings[key] = value;
}
