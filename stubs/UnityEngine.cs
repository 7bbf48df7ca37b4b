// Stands in for the Unity engine, which can't run here: what src/ calls and the frame loop, plainly.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 zero => default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();

    /// <summary>
    /// Unity's GameObject(string) sets the name and takes no position. This stub makes the string
    /// the tag and registers the object with Engine.
    /// </summary>
    public GameObject(string tag, Vector3 position)
    {
        this.tag = tag;
        transform.position = position;
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
    public void SetActive(bool value) => activeSelf = value;
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;
}

public class Transform
{
    public Vector3 position, eulerAngles;
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

/// <summary>
/// Unity's Rigidbody applies gravity by default; this stub applies none.
/// </summary>
public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

// A box of this size around its position.
public class Collider : Component
{
    public Vector3 size = new Vector3(1, 1, 1);
    internal HashSet<Collider> touching = new();
}

public class AudioClip
{
    public string name;
}

public class AudioSource : Component
{
    public AudioClip clip;
    public void Play() => Console.WriteLine("plays " + clip.name);
}

public static class Input
{
    public static float horizontal, vertical;
    public static bool mouseDown;
    /// <summary>
    /// Unity smooths GetAxis over several frames, but here the value jumps at once.
    /// </summary>
    public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : vertical;
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
}

public static class Time
{
    /// <summary>
    /// Unity's deltaTime varies from frame to frame; this stub fixes it at 0.02.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Application
{
    public static bool quitting;
    public static void Quit() => quitting = true;
}

// The engine's loop: a frame is one fixed step.
public static class Engine
{
    public static List<GameObject> objects = new();

    public static void Frame()
    {
        Send(objects, "FixedUpdate");
        foreach (Rigidbody body in Active<Rigidbody>())
        {
            body.transform.position += body.velocity * Time.deltaTime;
            Collider mine = body.GetComponent<Collider>();
            foreach (Collider theirs in Active<Collider>().Where(c => c != mine))
            {
                Vector3 d = mine.transform.position - theirs.transform.position, s = (mine.size + theirs.size) * 0.5f;
                if (Math.Abs(d.x) >= s.x || Math.Abs(d.y) >= s.y || Math.Abs(d.z) >= s.z)
                {
                    mine.touching.Remove(theirs);
                }
                else if (mine.touching.Add(theirs))
                {
                    // Only the moving body's object receives the message, whereas Unity also
                    // notifies the other object.
                    Send(new[] { body.gameObject }, "OnTriggerEnter", theirs);
                }
            }
        }
        Send(objects, "Update");
        Send(objects, "LateUpdate");
    }

    static T[] Active<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();

    // Sends a message to the scripts of active objects; Start goes first, once.
    static void Send(IEnumerable<GameObject> to, string message, params object[] args)
    {
        foreach (GameObject o in to.ToArray())
        {
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().Where(s => o.activeSelf))
            {
                foreach (string name in script.started ? new[] { message } : new[] { "Start", message })
                {
                    script.started = true;
                    script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, name == message ? args : null);
                }
            }
        }
    }
}
