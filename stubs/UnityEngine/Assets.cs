// Stand-in for the engine's assets and the components that show or play them, and for Resources:
// a file under the output's Resources/ folder is a TextAsset, anything else asked for is a blank
// placeholder named after its path (a prefab placeholder has a sprite and a 1x1 collider).
using System;
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class AudioClip : Object
    {
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Material material { get; set; } = new Material();

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (SpriteRenderer)base.CopyTo(owner);
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    /// <summary>
    /// A 1x1 box around its object's position.
    /// </summary>
    public class Collider2D : Component
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.Error.WriteLine("Sound played: " + clip.name);
        }
    }

    /// <summary>
    /// Screen and world coordinates are the same here.
    /// </summary>
    public class Camera : Component
    {
        public static Camera main
        {
            get
            {
                foreach (var gameObject in Engine.objects)
                {
                    var camera = gameObject.GetComponent<Camera>();
                    if (gameObject.activeSelf && camera != null)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type type)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(file);
            string[] found = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(file) + ".*") : new string[0];
            if (found.Length > 0 && type.IsAssignableFrom(typeof(TextAsset)))
            {
                return new TextAsset { name = path, text = File.ReadAllText(found[0]) };
            }
            if (type == typeof(GameObject))
            {
                var prefab = new GameObject(path, false);
                prefab.AddComponent<SpriteRenderer>().sprite = new Sprite { name = path };
                prefab.AddComponent<Collider2D>();
                return prefab;
            }
            var placeholder = (Object)Activator.CreateInstance(type);
            placeholder.name = path;
            return placeholder;
        }
    }
}
