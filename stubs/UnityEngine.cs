// Stand-in for the Unity engine, the host that is not rebuilt: only the members that the scripts
// and the example call. Sound and opened addresses are printed, one line each; PlayerPrefs keeps
// its values between runs in PlayerPrefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Rendering { }
namespace UnityEngine.UI { }

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Mesh : Object { }
    public class Material : Object { }
    public class AudioClip : Object { }
    public class RenderTexture : Object { }

    public class GameObject : Object
    {
        List<Component> components = new List<Component>();
        public Transform transform;
        /// <summary>
        /// Any string is accepted as a tag here, such as "Enemy" from the enter command, unlike
        /// Unity, which throws for a tag not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // Calls the method, public or not, on each component that has it, as the engine sends its messages.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Components without the method are skipped, and when none has it nothing happens,
                // unlike Unity, whose default option logs an error for a message with no receiver.
                if (method != null)
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Transform parent;

        public Transform root { get { return parent == null ? this : parent.root; } }
    }

    public class MonoBehaviour : Component { }
    public class Camera : Component { }
    public class Collider : Component { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class MeshRenderer : Component
    {
        /// <summary>
        /// The assigned material comes back as it is, while Unity's renderer.material returns an
        /// instanced copy whose name ends in " (Instance)".
        /// </summary>
        public Material material;
    }

    public class AudioSource : Component
    {
        public float spatialBlend;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("play " + clip.name + ", spatialBlend " + spatialBlend);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }

    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                    values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            return values;
        }

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Load().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
        }

        public static string GetString(string key)
        {
            string value;
            return Load().TryGetValue(key, out value) ? value : "";
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> values = Load();
            values[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            File.Delete(path);
        }
    }
}
