// Stand-in for the engine's main loop, the part that a host program drives: the scenes known by
// name and build index, the frame (Start, mouse messages, Update, then a pending scene load) and
// the mouse. An exception thrown by a script message is logged and the frame goes on.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        private static string pendingScene;
        private static Vector2? pressPoint;
        private static Vector2? releasePoint;
        private static GameObject pressed;

        public static string SceneName { get; private set; }

        /// <summary>
        /// Scenes get build indices in the order they are first added; adding a name again
        /// replaces its builder.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            int index = scenes.FindIndex(scene => scene.Key == name);
            if (index >= 0)
            {
                scenes[index] = new KeyValuePair<string, Action>(name, build);
            }
            else
            {
                scenes.Add(new KeyValuePair<string, Action>(name, build));
            }
        }

        internal static void Load(string name)
        {
            if (scenes.FindIndex(scene => scene.Key == name) < 0)
            {
                Console.Error.WriteLine("Scene '" + name + "' is not known");
                return;
            }
            pendingScene = name;
        }

        internal static void Load(int index)
        {
            if (index < 0 || index >= scenes.Count)
            {
                Console.Error.WriteLine("No scene has build index " + index);
                return;
            }
            pendingScene = scenes[index].Key;
        }

        public static List<GameObject> ActiveObjects()
        {
            return objects.FindAll(gameObject => gameObject.activeSelf);
        }

        public static void Press(Vector2 point)
        {
            pressPoint = point;
        }

        public static void Release(Vector2 point)
        {
            releasePoint = point;
        }

        public static void Frame(float deltaTime)
        {
            // deltaTime is whatever step the host passes, not the measured time between frames as
            // in Unity.
            Time.deltaTime = deltaTime;
            StartBehaviours();
            Input.buttonDown = pressPoint.HasValue;
            if (pressPoint.HasValue)
            {
                Input.mousePosition = pressPoint.Value;
                pressed = ObjectAt(pressPoint.Value, true);
                pressPoint = null;
                // Unity sends OnMouseEnter when the pointer first moves over a collider, and
                // OnMouseOver and OnMouseDrag every frame. Here OnMouseEnter comes only with a
                // press, and the other two are never sent.
                SendToObject(pressed, "OnMouseEnter");
                SendToObject(pressed, "OnMouseDown");
            }
            if (releasePoint.HasValue)
            {
                Input.mousePosition = releasePoint.Value;
                var over = ObjectAt(releasePoint.Value, true);
                releasePoint = null;
                if (pressed != null)
                {
                    if (over != pressed)
                    {
                        SendToObject(pressed, "OnMouseExit");
                    }
                    // Unity also sends OnMouseUpAsButton when the release is over the pressed
                    // collider. This stub sends only OnMouseUp.
                    SendToObject(pressed, "OnMouseUp");
                    var button = pressed.GetComponent<Button>();
                    if (over == pressed && button != null && button.onClick != null)
                    {
                        Call(button.onClick);
                    }
                }
                pressed = null;
            }
            StartBehaviours();
            foreach (var behaviour in Behaviours())
            {
                if (behaviour != null && behaviour.started && behaviour.gameObject.activeSelf)
                {
                    Send(behaviour, "Update");
                }
            }
            if (pendingScene != null)
            {
                OpenScene();
            }
        }

        /// <summary>
        /// The last active object whose 1x1 box holds the point and that has a collider, or a
        /// UI button where buttons count.
        /// </summary>
        internal static GameObject ObjectAt(Vector2 point, bool withButtons)
        {
            for (int i = objects.Count - 1; i >= 0; i--)
            {
                var gameObject = objects[i];
                var position = gameObject.transform.position;
                bool clickable = gameObject.GetComponent<Collider2D>() != null
                    || (withButtons && gameObject.GetComponent<Button>() != null);
                if (gameObject.activeSelf && clickable
                    && Math.Abs(position.x - point.x) <= 0.5f && Math.Abs(position.y - point.y) <= 0.5f)
                {
                    return gameObject;
                }
            }
            return null;
        }

        private static void OpenScene()
        {
            string name = pendingScene;
            pendingScene = null;
            pressed = null;
            foreach (var gameObject in objects.ToArray())
            {
                Object.Destroy(gameObject);
            }
            SceneName = name;
            scenes.Find(scene => scene.Key == name).Value();
        }

        private static List<MonoBehaviour> Behaviours()
        {
            var behaviours = new List<MonoBehaviour>();
            foreach (var gameObject in ActiveObjects())
            {
                foreach (var component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            return behaviours;
        }

        /// <summary>
        /// Start runs once for every behaviour of an active object, also for those that a Start
        /// adds, before its first Update.
        /// </summary>
        private static void StartBehaviours()
        {
            // Awake and OnEnable are never sent here, unlike Unity, which sends them when a
            // behaviour is created.
            bool startedAny = true;
            while (startedAny)
            {
                startedAny = false;
                foreach (var behaviour in Behaviours())
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        startedAny = true;
                        // Start is invoked as a plain method, so a Start declared as IEnumerator
                        // only creates its iterator and none of its body runs. Unity runs such a
                        // Start as a coroutine.
                        Send(behaviour, "Start");
                    }
                }
            }
        }

        private static void SendToObject(GameObject gameObject, string message)
        {
            if (gameObject == null)
            {
                return;
            }
            foreach (var component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    Send(behaviour, message);
                }
            }
        }

        private static void Send(MonoBehaviour behaviour, string message)
        {
            for (var type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                    | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    Call(() => method.Invoke(behaviour, null));
                    return;
                }
            }
        }

        private static void Call(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                var thrown = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Console.Error.WriteLine("Exception: " + thrown);
            }
        }
    }
}
