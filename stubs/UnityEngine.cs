// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts
// and the start call. What Unity would show or play is printed as one line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine {

    /// <summary>
    /// A scene object with a name, a tag and its components.
    /// </summary>
    public class GameObject {
        private static readonly List<GameObject> made = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public string name;
        public string tag;

        public GameObject(string name) {
            this.name = name;
            made.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component {
            foreach (Component component in components) {
                if (component is T found) {
                    return found;
                }
            }
            return null;
        }

        // The newest first, so the objects of a newly built scene win.
        public static GameObject FindGameObjectWithTag(string tag) {
            return made.FindLast(o => o.tag == tag);
        }
    }

    /// <summary>
    /// A part attached to a GameObject.
    /// </summary>
    public class Component {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// A script; its coroutines run to their end at once, really waiting out each wait.
    /// </summary>
    public class MonoBehaviour : Component {
        public void StartCoroutine(IEnumerator routine) {
            while (routine.MoveNext()) {
                if (routine.Current is WaitForSeconds wait) {
                    Thread.Sleep(TimeSpan.FromSeconds(wait.seconds));
                }
            }
        }
    }

    /// <summary>
    /// A coroutine's wait.
    /// </summary>
    public class WaitForSeconds {
        public readonly float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Prints the trigger that would start an animation.
    /// </summary>
    public class Animator : Component {
        public void SetTrigger(string name) {
            Console.WriteLine(gameObject.name + " animator: " + name);
        }
    }

    /// <summary>
    /// Prints the sound that would play.
    /// </summary>
    public class AudioSource : Component {
        public void Play() {
            Console.WriteLine("Sound: " + gameObject.name);
        }
    }

    /// <summary>
    /// Prints the URL that would open.
    /// </summary>
    public static class Application {
        public static void OpenURL(string url) {
            Console.WriteLine("URL opened: " + url);
        }
    }

    /// <summary>
    /// Stored values, kept in memory for the process.
    /// </summary>
    public static class PlayerPrefs {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key) {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key) {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value) {
            values[key] = value;
        }

        public static void DeleteAll() {
            values.Clear();
        }
    }

    /// <summary>
    /// A Java object on Android, which isn't here: each call is printed with its arguments.
    /// </summary>
    public class AndroidJavaObject {
        protected readonly string className;

        public AndroidJavaObject(string className) {
            this.className = className;
        }

        public void Call(string methodName, params object[] args) {
            Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        // Hands back this object, as the Intent's setters do.
        public T Call<T>(string methodName, params object[] args) {
            Call(methodName, args);
            return (T)(object)this;
        }

        public override string ToString() {
            return className;
        }
    }

    /// <summary>
    /// A Java class on Android; a static field answers with its own full name.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject {
        public AndroidJavaClass(string className) : base(className) {
        }

        public T GetStatic<T>(string fieldName) {
            string field = className + "." + fieldName;
            return typeof(T) == typeof(string) ? (T)(object)field : (T)(object)new AndroidJavaObject(field);
        }
    }

    /// <summary>
    /// Google Play Games, a sign-in service that isn't rebuilt: a score report is printed and
    /// succeeds.
    /// </summary>
    public static class Social {
        public static void ReportScore(long score, string board, Action<bool> callback) {
            Console.WriteLine("Leaderboard " + board + ": score " + score);
            callback(true);
        }
    }
}

namespace UnityEngine.UI {

    /// <summary>
    /// A text on screen.
    /// </summary>
    public class Text : Component {
        public string text;
    }

    /// <summary>
    /// An image on screen.
    /// </summary>
    public class Image : Component {
    }
}

namespace UnityEngine.SceneManagement {

    /// <summary>
    /// Prints the scene that would load.
    /// </summary>
    public static class SceneManager {
        public static void LoadScene(string sceneName) {
            Console.WriteLine("Scene loaded: " + sceneName);
        }
    }
}
