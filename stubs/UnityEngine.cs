// A stand-in for the Unity engine: only what the scripts call, with Unity's names, and the least of the
// engine's own work that they rely on. The host (example/, tests/) calls Engine.Frame once a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        private List<Component> components = new List<Component>();

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
            }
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
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.now + time));
    }

    // The engine's loop, which Unity keeps to itself.
    public static class Engine
    {
        internal static List<MonoBehaviour> behaviours = new();
        internal static List<(MonoBehaviour target, string method, float time)> invokes = new();
        internal static float now;

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            now += deltaTime;
            foreach (MonoBehaviour b in Running().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var call in invokes.Where(i => i.time <= now).ToArray())
            {
                invokes.Remove(call);
                Send(call.target, call.method);
            }
            SendAll("OnGUI");
        }

        internal static void SendAll(string message)
        {
            foreach (MonoBehaviour b in Running())
            {
                Send(b, message);
            }
        }

        static MonoBehaviour[] Running() => behaviours.Where(b => b.enabled && b.gameObject.activeSelf).ToArray();

        static void Send(MonoBehaviour b, string message) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
    }

    public class Transform
    {
        public Transform parent { get; private set; }
        public Vector3 position;
        public void SetParent(Transform p) => parent = p;
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Vector2(float x, float y)
    {
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
    }

    public record struct Color(float r, float g, float b, float a);
    public record struct Rect(float x, float y, float width, float height);
    public class Texture2D { }

    public class CanvasGroup : Component { public bool blocksRaycasts = true; }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    public static class Time { public static float deltaTime { get; internal set; } }

    public static class Mathf { public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f); }

    public static class GUI
    {
        public static Color color = new Color(1f, 1f, 1f, 1f);
        public static int depth;

        public static void DrawTexture(Rect position, Texture2D image) { } // stands for the renderer: draws nothing
    }

    public static class Screen { public static int width = 1280, height = 720; }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    public class Dropdown : Component
    {
        public int value;
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public GameObject pointerDrag;
    }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene { get; private set; }

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
            Engine.SendAll("OnLevelWasLoaded");
        }
    }
}
