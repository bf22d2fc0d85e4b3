// A stand-in for the Unity engine: what the scripts call, and the least of the engine's work they rely on.
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public Transform transform = new();
        public bool activeSelf { get; private set; } = true;
        List<Component> components = new();

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;

        public MonoBehaviour() => Engine.behaviours.Add(this);
        public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.now + time, () => Engine.Send(this, methodName)));
    }

    public static class Engine
    {
        internal static List<MonoBehaviour> behaviours = new();
        static HashSet<MonoBehaviour> started = new();
        internal static List<(float time, Action call)> invokes = new();
        internal static float now;

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            now += deltaTime;
            foreach (MonoBehaviour b in Running().Where(started.Add))
                Send(b, "Start");
            foreach (var due in invokes.Where(i => i.time <= now).ToArray())
            {
                invokes.Remove(due);
                due.call();
            }
            SendAll("OnGUI");
        }

        internal static void SendAll(string message) => Array.ForEach(Running(), b => Send(b, message));

        static MonoBehaviour[] Running() => behaviours.Where(b => b.enabled && b.gameObject.activeSelf).ToArray();

        internal static void Send(MonoBehaviour b, string message) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
    }

    public class Transform
    {
        public Transform parent;
        public Vector3 position;
        public void SetParent(Transform p) => parent = p;
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Vector2(float x, float y) { public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0f); }

    public record struct Color(float r, float g, float b, float a);
    public record struct Rect(float x, float y, float width, float height);
    public class Texture2D { }

    public class CanvasGroup : Component { public bool blocksRaycasts = true; }

    public class AudioSource : Component
    {
        public bool isPlaying;
        /// <summary>
        /// isPlaying is a writable field that nothing clears; in Unity it is a read-only property
        /// that turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Log(message);
    }

    public static class Time { public static float deltaTime; }

    public static class Mathf { public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f); }

    public static class GUI
    {
        public static Color color = new(1f, 1f, 1f, 1f);
        public static int depth;

        public static void DrawTexture(Rect position, Texture2D image) { } // the renderer's part: draws nothing
    }

    public static class Screen { public static int width, height; }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    /// <summary>
    /// Setting value here fires nothing, whereas Unity's Dropdown invokes onValueChanged.
    /// </summary>
    public class Dropdown : Component { public int value; public bool interactable = true; }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { public Vector2 position; public GameObject pointerDrag; }

    public interface IBeginDragHandler { }
    public interface IDragHandler { }
    public interface IEndDragHandler { }
    public interface IDropHandler { }
    public interface IPointerEnterHandler { }
    public interface IPointerExitHandler { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        /// <summary>
        /// This only records the name and sends OnLevelWasLoaded; unlike Unity, it destroys no
        /// objects of the old scene.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
            Engine.SendAll("OnLevelWasLoaded");
        }
    }
}
