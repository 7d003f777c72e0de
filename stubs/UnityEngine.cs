// A plain stand-in for the game engine, which cannot be had here: in 2D, only the members that the
// scripts, the example and the tests call. It renders, sounds and reads no device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class RequireComponent(Type type) : Attribute
    {
        public Type type = type;
    }

    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;

        public static Vector2 up => new Vector2(0, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y);
        /// <summary>
        /// Unity returns a zero vector when the magnitude is tiny, but here a zero vector gives NaN
        /// components.
        /// </summary>
        public Vector2 normalized => this * (1 / magnitude);

        public static float Dot(Vector2 a, Vector2 b) => a.x * b.x + a.y * b.y;

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            Vector2 toTarget = target - current;
            return toTarget.magnitude <= maxDistanceDelta ? target : current + toTarget.normalized * maxDistanceDelta;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => a + -b;
        public static Vector2 operator -(Vector2 v) => v * -1;
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;

        public static Vector3 forward => new Vector3(0, 0, 1);
    }

    // In 2D a rotation is an angle about z.
    public struct Quaternion
    {
        float degrees;

        public static Quaternion AngleAxis(float angle, Vector3 axis) => new Quaternion { degrees = angle * axis.z };

        public static Vector3 operator *(Quaternion rotation, Vector3 v)
        {
            float radians = rotation.degrees * MathF.PI / 180, cos = MathF.Cos(radians), sin = MathF.Sin(radians);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public class GameObject
    {
        // The objects made since the last LoadScene.
        internal static readonly List<GameObject> scene = new();
        readonly List<Component> components = new();
        public string name, tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>())
            {
                if (!components.Any(required.type.IsInstanceOfType))
                {
                    AddComponent(required.type);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;
        public void SetActive(bool value) => activeSelf = value;

        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.activeSelf && o.CompareTag(tag));

        // Calls the method, private ones too, on each component; like the engine, not on an inactive object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.Where(_ => activeSelf))
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A component without the method is skipped silently here, whereas Unity's
                // SendMessage logs an error by default when no component receives it.
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    // No parents here, so localPosition is position.
    public class Transform : Component
    {
        public Vector3 position;
        internal float degrees;

        public Vector3 localPosition { get => position; set => position = value; }
        public Vector2 up => Quaternion.AngleAxis(degrees, Vector3.forward) * Vector2.up;

        /// <summary>
        /// Only zAngle is used here; Unity also turns about x and y.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => degrees += zAngle;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        Vector2 force;

        public float rotation { get => transform.degrees; set => transform.degrees = value; }
        public Vector2 position { get => transform.position; set => transform.position = value; }

        public void AddForce(Vector2 force) => this.force += force;
        public Vector2 GetRelativeVector(Vector2 relativeVector) => Quaternion.AngleAxis(rotation, Vector3.forward) * relativeVector;
        public Vector2 GetRelativePoint(Vector2 relativePoint) => position + GetRelativeVector(relativePoint);

        // Mass 1, no drag.
        internal void Step(float step)
        {
            // Unlike a default Unity body, this applies no gravity.
            velocity += force * step;
            position += velocity * step;
            rotation += angularVelocity * step;
            force = default;
        }
    }

    public static class Physics2D
    {
        public static void Simulate(float step)
        {
            foreach (GameObject body in GameObject.scene.Where(o => o.activeSelf))
            {
                body.GetComponent<Rigidbody2D>()?.Step(step);
            }
        }
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new();

        /// <summary>
        /// Unity has no SetAxis, and its GetAxis throws ArgumentException for an axis that is not
        /// set up; here an unset axis reads 0.
        /// </summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }

    public static class Time
    {
        /// <summary>
        /// This is a writable fixed value, whereas Unity's deltaTime is read-only and follows the
        /// frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public struct Color
    {
        public static Color green, red;
    }

    public static class Debug
    {
        /// <summary>
        /// This draws nothing, where Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        // Nothing sounds: each play is kept.
        public static readonly List<(AudioClip clip, Vector3 position, float volume)> played = new();
        public AudioClip clip;
        public float volume = 1;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => played.Add((clip, position, volume));
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    // No scene files are here: a loaded scene starts empty.
    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            // The switch takes effect at once, whereas Unity finishes LoadScene in the next frame.
            GameObject.scene.Clear();
            active = new Scene { name = sceneName };
        }
    }
}

namespace UnityEngine.UI
{
}
