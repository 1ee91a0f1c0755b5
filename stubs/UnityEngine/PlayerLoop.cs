// Stand-in for the Unity engine's frame loop (UnityEngine): PlayerLoop (this stand-in's own host API),
// Application, PlayerPrefs, Time and Input. A frame is 1/60 s; scripts get their messages by name,
// private ones too, as the engine sends them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal class Timed
        {
            public Object target;
            public string method;
            public double due;

            public Timed(Object target, string method, float delay)
            {
                this.target = target;
                this.method = method;
                due = time + delay;
            }
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Timed> invokes = new List<Timed>();
        internal static List<Timed> destroys = new List<Timed>();
        internal static int levelToLoad = -1;
        internal static List<string> sceneNames = new List<string>();
        static List<Action> sceneBuilders = new List<Action>();
        static double time;

        // Registers a scene in build order: its index is the build index.
        public static void AddScene(string name, Action build)
        {
            sceneNames.Add(name);
            sceneBuilders.Add(build);
        }

        public static void Reset()
        {
            DestroyAll();
            sceneNames.Clear();
            sceneBuilders.Clear();
            invokes.Clear();
            destroys.Clear();
            levelToLoad = -1;
            Input.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            Application.hasQuit = false;
            Application.openedURL = null;
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * 60);
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            time += Time.deltaTime;
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.awoken && Live(script))
                {
                    script.awoken = true;
                    Call(script, "Awake", null);
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.awoken && !script.started && script.enabled && Live(script))
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
            }
            Physics.Contacts();
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started && script.enabled && Live(script))
                {
                    Call(script, "Update", null);
                }
            }
            foreach (Timed invoke in Due(invokes))
            {
                if (invoke.target != null)
                {
                    Call((MonoBehaviour)invoke.target, invoke.method, null);
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (Live(script))
                {
                    // Called on every live script each frame here. Unity calls OnDrawGizmos only
                    // when drawing the scene view in the editor.
                    Call(script, "OnDrawGizmos", null);
                }
            }
            foreach (Timed destroy in Due(destroys))
            {
                if (destroy.target is GameObject go && go != null)
                {
                    if (go.transform.parent != null)
                    {
                        go.transform.parent.children.Remove(go.transform);
                    }
                    Erase(go);
                }
            }
            Input.Clear();
            if (levelToLoad >= 0)
            {
                int index = levelToLoad;
                levelToLoad = -1;
                DestroyAll();
                Application.loadedLevel = index;
                Application.loadedLevelName = sceneNames[index];
                // The new scene's scripts get Awake and Start only on the next Frame call, not
                // during the load as in Unity.
                sceneBuilders[index]();
            }
        }

        static List<Timed> Due(List<Timed> timed)
        {
            List<Timed> due = new List<Timed>();
            foreach (Timed t in timed.ToArray())
            {
                if (t.due <= time + 1e-6)
                {
                    timed.Remove(t);
                    due.Add(t);
                }
            }
            return due;
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component component in go.components)
                {
                    if (component is MonoBehaviour script)
                    {
                        scripts.Add(script);
                    }
                }
            }
            return scripts;
        }

        static bool Live(Component component)
        {
            return component != null && component.gameObject.activeInHierarchy;
        }

        // Sends a message by name to every script on the object, as collisions and triggers do.
        internal static void Send(GameObject go, string method, object argument)
        {
            foreach (Component component in go.components.ToArray())
            {
                if (component is MonoBehaviour script && Live(script))
                {
                    Call(script, method, argument);
                }
            }
        }

        static void Call(MonoBehaviour script, string method, object argument)
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                object[] arguments = info.GetParameters().Length == 0 ? null : new object[] { argument };
                // An exception thrown by a script escapes and stops the run. Unity logs the
                // exception and carries on with the next script.
                info.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }

        static void Erase(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component component in go.components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in go.transform.children)
            {
                Erase(child.gameObject);
            }
        }

        static void DestroyAll()
        {
            foreach (GameObject go in objects.ToArray())
            {
                Erase(go);
            }
            Physics.touching.Clear();
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;
        public static bool hasQuit;
        public static string openedURL;

        // The level loads at the end of the frame.
        public static void LoadLevel(string name)
        {
            int index = PlayerLoop.sceneNames.IndexOf(name);
            if (index < 0)
            {
                throw new ArgumentException("Scene '" + name + "' is not in the build");
            }
            LoadLevel(index);
        }

        public static void LoadLevel(int index)
        {
            PlayerLoop.levelToLoad = index;
        }

        public static void Quit()
        {
            // Only a flag is set; nothing stops, whereas Unity ends the player.
            hasQuit = true;
        }

        public static void OpenURL(string url)
        {
            // Only printed and recorded; Unity hands the link to the system browser.
            Console.WriteLine("OpenURL " + url);
            openedURL = url;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory for the run only, and for ints only. Unity also stores floats and
        /// strings, and saves them on the device.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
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

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime
        {
            // A fixed 1/60 s, scaled, for every frame. Unity's deltaTime is the measured length of
            // the last frame.
            get { return timeScale / 60f; }
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended
    }

    public enum KeyCode
    {
        Escape
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    // SetTouches and ReleaseKey set what the next frame sees; it is cleared after that frame.
    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static List<KeyCode> released = new List<KeyCode>();

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return released.Contains(key);
        }

        public static void SetTouches(params Touch[] now)
        {
            // Touches last one frame here, because Clear runs after each frame. Unity keeps
            // reporting a touch for as long as the finger stays down.
            touches = now;
        }

        public static void ReleaseKey(KeyCode key)
        {
            released.Add(key);
        }

        internal static void Clear()
        {
            touches = new Touch[0];
            released.Clear();
        }
    }
}
