// A plain stand-in for Unity 4's engine (UnityEngine) and UnityScript's runtime (UnityScript.Lang),
// which no registry serves: only what the scripts in src/Assets/Scripts, the player and the tests call.
// It is 2D: rotation is about z alone, as the scripts make it.
using System.Collections.Generic;

namespace UnityEngine {
    public class Object {
        public virtual string name { get; set; }
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Component GetComponent(System.Type type) => gameObject.components.Find(type.IsInstanceOfType);
    }

    public class MonoBehaviour : Component {
        internal bool started;
        // Unity's log.
        public static void print(object message) => System.Console.Error.WriteLine(message);
    }

    public class Renderer : Component {
        public Material material = new Material();
    }

    public class Material {
        public Color color = new Color(1, 1, 1);
    }

    public enum PrimitiveType { Quad }

    public class GameObject : Object {
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject() {
            name = "New Game Object";
            transform = (Transform)Add(new Transform());
            PlayerLoop.objects.Add(this);
        }

        // Finds the script class by its name in the scripts' assembly, as Unity 4 does.
        public Component AddComponent(string className) =>
            Add((Component)System.Activator.CreateInstance(System.Type.GetType(className + ", Assembly-CSharp", true)));

        public static GameObject CreatePrimitive(PrimitiveType type) {
            GameObject primitive = new GameObject();
            primitive.name = type.ToString();
            // Only a Renderer is added, unlike Unity, whose primitives also get a mesh filter and
            // a collider.
            primitive.Add(new Renderer());
            return primitive;
        }

        Component Add(Component component) {
            component.gameObject = this;
            components.Add(component);
            // No Awake is called here, unlike Unity, which calls it as the component is added;
            // scripts get only Start and Update.
            if (component is MonoBehaviour script) PlayerLoop.scripts.Add(script);
            return component;
        }
    }

    // A child follows its parent's position, turn and scale.
    public class Transform : Component {
        Transform parentTransform;
        float angle;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Setting it keeps the world position, as Unity's does.
        public Transform parent {
            get => parentTransform;
            set { Vector3 world = position; parentTransform = value; position = world; }
        }

        public Vector3 position {
            get => parent == null ? localPosition : parent.position + Turn(Scale(localPosition, parent.lossyScale, false), parent.worldAngle);
            set => localPosition = parent == null ? value : Scale(Turn(value - parent.position, -parent.worldAngle), parent.lossyScale, true);
        }

        // World angles; z in [0, 360), as Unity returns it.
        public Vector3 eulerAngles {
            get => new Vector3(0, 0, (worldAngle % 360 + 360) % 360);
            set => angle += value.z - worldAngle;
        }

        float worldAngle => angle + (parent == null ? 0 : parent.worldAngle);
        Vector3 lossyScale => parent == null ? localScale : Scale(localScale, parent.lossyScale, false);

        public void Rotate(Vector3 eulers) => angle += eulers.z;

        // Along the object's own axes.
        public void Translate(Vector3 translation) => position = position + Turn(translation, worldAngle);

        static Vector3 Scale(Vector3 v, Vector3 scale, bool divide) => divide
            ? new Vector3(v.x / scale.x, v.y / scale.y, v.z / scale.z)
            : new Vector3(v.x * scale.x, v.y * scale.y, v.z * scale.z);

        static Vector3 Turn(Vector3 v, float degrees) {
            float cos = (float)System.Math.Cos(degrees * System.Math.PI / 180), sin = (float)System.Math.Sin(degrees * System.Math.PI / 180);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Color {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a);
    }

    public static class Mathf {
        public const float Rad2Deg = 57.29578f;
        public static float Atan2(float y, float x) => (float)System.Math.Atan2(y, x);
        public static float Sin(float f) => (float)System.Math.Sin(f);
    }

    public static class Time {
        public static float deltaTime { get; internal set; }
    }

    public static class Input {
        internal static HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();
        public static bool GetKeyDown(string name) => held.Contains(name) && !heldBefore.Contains(name);
        public static bool GetKeyUp(string name) => heldBefore.Contains(name) && !held.Contains(name);
    }

    // The engine's own part: the scene's objects and scripts, in the order they were made, and one frame.
    public static class PlayerLoop {
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

        public static void NewScene() {
            objects.Clear();
            scripts.Clear();
            Input.held = new HashSet<string>();
        }

        // A key held now and not in the frame before is down, one held before and not now is up; then
        // Start once on each script not yet started (those made meanwhile too), then Update on each.
        public static void Frame(float deltaTime, params string[] keysHeld) {
            Time.deltaTime = deltaTime;
            Input.heldBefore = Input.held;
            Input.held = new HashSet<string>(keysHeld);
            for (int i = 0; i < scripts.Count; i++) {
                if (scripts[i].started) continue;
                scripts[i].started = true;
                Call(scripts[i], "Start");
            }
            foreach (MonoBehaviour script in scripts.ToArray()) if (script.started) Call(script, "Update");
        }

        // By name, as Unity does.
        static void Call(MonoBehaviour script, string method) => script.GetType().GetMethod(method, System.Type.EmptyTypes)?.Invoke(script, null);
    }
}

namespace UnityScript.Lang {
    public class Array : System.Collections.Generic.List<object> { }

    public static class UnityRuntimeServices {
        // Calls the target's public method of that name that fits the arguments; a missing one throws.
        public static object Invoke(object target, string name, object[] args, System.Type scriptBaseType) =>
            target.GetType().InvokeMember(name, System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, target, args);
    }
}
