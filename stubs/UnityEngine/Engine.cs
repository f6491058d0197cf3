// Stand-in for Unity's engine: the player loop (frames of one fixed step), time, scene loading and PlayerPrefs.
// The host registers a builder per scene name in SceneManager.builders and runs frames with Engine.Frame().
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>Stand-in only: what Unity's player loop does, run by the host.</summary>
    public static class Engine
    {
        /// <summary>
        /// Every frame is one fixed step of 0.02 s, with FixedUpdate and Update each called once
        /// and Time.deltaTime always 0.02, unlike Unity, where frame time varies and FixedUpdate
        /// may run several times or not at all in a frame.
        /// </summary>
        public const float step = 0.02f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> log = new List<string>();
        public static bool quit;
        internal static float time;
        internal static string activeScene = "", sceneToLoad;
        static readonly List<KeyValuePair<float, Action>> later = new List<KeyValuePair<float, Action>>();

        /// <summary>The stand-ins' one-line events, printed and kept.</summary>
        public static void Log(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }

        internal static void Later(float delay, Action action) { later.Add(new KeyValuePair<float, Action>(time + delay, action)); }

        internal static void AwakePending()
        {
            for (int i = 0; i < objects.Count; i++)
                if (objects[i].running)
                    foreach (Component c in objects[i].components.ToArray())
                        if (c is MonoBehaviour m && !m.awoken && !m.destroyed)
                        {
                            m.awoken = true;
                            m.Call("Awake", null);
                        }
        }

        // Awake for the objects that went live, then Start before their first frame
        static void StartPending()
        {
            AwakePending();
            for (bool more = true; more;)
            {
                more = false;
                foreach (GameObject g in objects.ToArray())
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour m && m.awoken && !m.started && m.enabled && !m.destroyed && g.running)
                        {
                            m.started = more = true;
                            m.Call("Start", null);
                        }
            }
        }

        static void Each(string message)
        {
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour m && m.started && m.enabled && !m.destroyed && g.running) m.Call(message, null);
        }

        public static void Frame()
        {
            time += step;
            StartPending();
            Each("FixedUpdate");
            Physics2D.Step(step);
            Each("Update");
            List<KeyValuePair<float, Action>> due = later.FindAll(l => l.Key <= time + 0.001f);
            later.RemoveAll(l => l.Key <= time + 0.001f);
            foreach (var l in due) l.Value();
            objects.RemoveAll(g => g.destroyed);
            if (sceneToLoad != null) Load();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
        }

        static void Load()
        {
            string scene = sceneToLoad;
            sceneToLoad = null;
            foreach (GameObject g in objects.ToArray())
            {
                Transform root = g.transform;
                while (root.parent != null) root = root.parent;
                if (!root.gameObject.keep) g.Kill();
            }
            objects.RemoveAll(g => g.destroyed);
            activeScene = scene;
            Log("scene: " + scene);
            SceneManager.builders[scene]();
            StartPending();
        }

        /// <summary>A new game: no objects, no scene, empty PlayerPrefs, time 0.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects) g.Kill();
            objects.Clear();
            later.Clear();
            log.Clear();
            PlayerPrefs.prefs.Clear();
            Physics2D.touching.Clear();
            time = 0;
            quit = false;
            activeScene = "";
            sceneToLoad = null;
        }
    }

    public static class Time
    {
        public static float time { get { return Engine.time; } }
        public static float deltaTime { get { return Engine.step; } }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Preferences live only in this dictionary and are lost when the process ends, unlike
        /// Unity, which saves them between runs.
        /// </summary>
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        static T Get<T>(string key, T value) { return prefs.TryGetValue(key, out object v) && v is T t ? t : value; }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        /// <summary>Stand-in only: every key and value, for the host's prefs command.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All() { return prefs; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>Stand-in only: the host's builder for each scene name.</summary>
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        public static void LoadScene(string sceneName) { Engine.sceneToLoad = sceneName; }
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
    }
}
