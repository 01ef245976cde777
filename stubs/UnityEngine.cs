// Stand-in for the Unity engine, with a plain frame loop and physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public bool destroyed;
    public static void Destroy(Object o) => o.destroyed = true;

    /// <summary>
    /// The copy is active, at the origin and with no tag, and its components still reference the
    /// original's components, whereas Unity copies active state, position and tag and points such
    /// references at the clone.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject(original.name + "(Clone)");
        original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        return copy;
    }
}

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    public List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        PlayerLoop.scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject[] FindGameObjectsWithTag(string tag) => PlayerLoop.scene.Where(g => g.activeSelf && g.tag == tag).ToArray();

    public Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
    public void SetParent(Transform p) => parent = p;
}

public class MonoBehaviour : Component
{
    public bool started;
    public void StopCoroutine(Coroutine c) => PlayerLoop.routines.Remove(c);
    /// <summary>
    /// Coroutines here outlive a hidden or destroyed owner, unlike Unity, which stops them.
    /// </summary>
    public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.Step(new Coroutine { routine = routine });
}

public class Coroutine
{
    public IEnumerator routine;
    public int frame;
}

public record WaitForSeconds(float seconds);

public class ScriptableObject : Object { }
public class Texture2D : Object { }
public class AudioClip : Object { }
public class BoxCollider : Collider { }
public class CapsuleCollider : Collider { }

public class Collider : Component
{
    public Vector3 size = new(1, 1, 1);
}

public class Rigidbody : Component
{
    public Vector3 linearVelocity;
    /// <summary>
    /// No gravity acts here, unlike Unity's default Rigidbody.
    /// </summary>
    public void AddForce(float x, float y, float z) => linearVelocity += new Vector3(x, y, z) * Time.fixedDeltaTime;
}

public class AudioSource : Component
{
    public AudioClip clip;
    public float pitch, volume;
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public record Collision(GameObject gameObject);

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public Vector3 normalized => MathF.Sqrt(x * x + y * y + z * z) is var length && length > 1e-5f ? this * (1 / length) : default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Random
{
    public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
}

public static class Time
{
    public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
}

public static class Screen
{
    public static int width, height;
    public static bool fullScreen;
    public static void SetResolution(int w, int h, bool full) => (width, height, fullScreen) = (w, h, full);
}

public static class Application
{
    /// <summary>
    /// Unlike Unity's per-application folder, this is the HOME variable.
    /// </summary>
    public static string persistentDataPath = Environment.GetEnvironmentVariable("HOME");
}

public static class PlayerLoop
{
    public static List<GameObject> scene = new();
    public static List<Coroutine> routines = new();
    public static int frame;
    public static void LoadScene() => (scene, routines, frame) = (new(), new(), 0);

    public static void Run(float seconds)
    {
        for (var n = Math.Round(seconds / Time.deltaTime); n-- > 0; scene.RemoveAll(g => g.destroyed))
        {
            frame++;
            var scripts = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
            Array.ForEach(scripts, m => Send(m, "Start"));
            Array.ForEach(scripts, m => Send(m, "FixedUpdate"));
            var bodies = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<Collider>()).ToArray();
            Array.ForEach(bodies, c => c.gameObject.transform.position += (c.GetComponent<Rigidbody>()?.linearVelocity ?? default) * Time.fixedDeltaTime);
            // Every overlapping pair of boxes gets OnCollisionEnter on each frame it overlaps,
            // unlike Unity, which sends it once on first contact.
            foreach (var a in bodies)
            {
                foreach (var b in bodies)
                {
                    Vector3 p = a.gameObject.transform.position, q = b.gameObject.transform.position, s = a.size + b.size;
                    if (a != b && Math.Abs(p.x - q.x) * 2 < s.x && Math.Abs(p.y - q.y) * 2 < s.y && Math.Abs(p.z - q.z) * 2 < s.z)
                    {
                        Array.ForEach(a.gameObject.components.OfType<MonoBehaviour>().ToArray(), m => Send(m, "OnCollisionEnter", new Collision(b.gameObject)));
                    }
                }
            }
            Array.ForEach(scripts, m => Send(m, "Update"));
            Array.ForEach(routines.Where(c => c.frame <= frame).ToArray(), c => Step(c));
        }
    }

    public static Coroutine Step(Coroutine c)
    {
        routines.Remove(c);
        if (c.routine.MoveNext())
        {
            c.frame = frame + (int)Math.Round(((c.routine.Current as WaitForSeconds)?.seconds ?? 0) / Time.deltaTime);
            routines.Add(c);
        }
        return c;
    }

    static void Send(MonoBehaviour m, string message, params object[] args)
    {
        if (m.gameObject.activeSelf && m.started != (message == "Start"))
        {
            m.started = true;
            m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(m, args);
        }
    }
}
