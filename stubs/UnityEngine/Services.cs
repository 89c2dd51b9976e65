// Stand-in for the engine's services that scripts call by class: saved values, random numbers,
// frame time, mouse input, 2D ray casts, the log and scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Values last while the program runs.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public sealed class Random
    {
        private static System.Random generator = new System.Random();

        /// <summary>
        /// max is exclusive; min is returned when max &lt;= min.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// A press counts as the mouse button going down during the one frame after it.
    /// </summary>
    public static class Input
    {
        internal static bool buttonDown;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && buttonDown;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Finds the active object whose collider holds the point; the direction is not used.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            var hit = Engine.ObjectAt(origin, false);
            return new RaycastHit2D { collider = hit == null ? null : hit.GetComponent<Collider2D>() };
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void Log(object message, Object context)
        {
            Console.Error.WriteLine(message + " (" + (context == null ? "null" : context.name) + ")");
        }
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            Engine.Load(index);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A load takes effect at the end of the frame.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(string name)
        {
            Engine.Load(name);
        }

        public static void LoadScene(int index)
        {
            Engine.Load(index);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }

    /// <summary>
    /// A UI button: a release over the button that was pressed calls onClick.
    /// </summary>
    public class Button : Component
    {
        public Action onClick;
    }
}
