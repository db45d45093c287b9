// Stand-in for the Unity engine's player loop and clock (UnityEngine): not Unity's code. Player is
// not Unity's API: it lets the start program and the tests run frames, load the scenes they
// register and send the application messages that a phone would send.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>
        /// Simulated seconds a frame lasts, before timeScale.
        /// </summary>
        public const float step = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string sceneToLoad;
        internal static string activeScene = "";

        /// <summary>
        /// False once Application.Quit has run.
        /// </summary>
        public static bool running { get; private set; } = true;

        /// <summary>
        /// Every live object, in the order it was made.
        /// </summary>
        public static List<GameObject> Objects => objects.ToList();

        /// <summary>
        /// The code that creates a scene's objects when the scene is loaded.
        /// </summary>
        public static void Register(string scene, Action build)
        {
            scenes[scene] = build;
        }

        internal static void Load(string scene)
        {
            if (scenes.ContainsKey(scene))
            {
                sceneToLoad = scene;
            }
            else
            {
                Debug.Log("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings.");
            }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++)
            {
                Frame();
            }
        }

        /// <summary>
        /// Does nothing once the application has quit.
        /// </summary>
        public static void Frame()
        {
            if (!running)
            {
                return;
            }
            Time.frameCount++;
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            Send("Awake", b => !b.awoken && (b.awoken = true));
            Send("Start", b => !b.started && (b.started = true));
            Send("Update", b => true);
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.owner.gameObject.activeInHierarchy || !coroutine.Step())
                {
                    coroutines.Remove(coroutine);
                }
            }
            GUI.labels.Clear();
            Send("OnGUI", b => true);

            foreach (Object obj in toDestroy.ToList())
            {
                if (obj is GameObject gameObject)
                {
                    DestroyTree(gameObject);
                }
                else
                {
                    ((Component)obj).gameObject.components.Remove((Component)obj);
                }
            }
            toDestroy.Clear();
            if (sceneToLoad != null)
            {
                foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.dontDestroy).ToList())
                {
                    DestroyTree(root);
                }
                activeScene = sceneToLoad;
                sceneToLoad = null;
                Time.timeSinceLevelLoad = 0;
                scenes[activeScene]();
            }
        }

        public static void Focus(bool focus)
        {
            Send("OnApplicationFocus", b => true, focus);
        }

        public static void Pause(bool pause)
        {
            Send("OnApplicationPause", b => true, pause);
        }

        internal static void Quit()
        {
            Send("OnApplicationQuit", b => true);
            running = false;
        }

        /// <summary>
        /// A new launch for tests: no objects, scenes or time, and the scripts' static fields
        /// cleared as a fresh process would have them. PlayerPrefs stay.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            scenes.Clear();
            sceneToLoad = null;
            activeScene = "";
            running = true;
            Time.time = Time.timeSinceLevelLoad = 0;
            Time.timeScale = 1;
            Advertisement.nextResult = ShowResult.Finished;
            Advertisement.initialized = false;
            UnityPurchasing.paysForTests = false;
            GoogleMobileAds.Api.InterstitialAd.noFill = 0;
            foreach (Type type in typeof(Player).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
                {
                    field.SetValue(null, null);
                }
            }
        }

        /// <summary>
        /// Sends a message to each behaviour active in the hierarchy that the filter lets through.
        /// </summary>
        static void Send(string message, Func<MonoBehaviour, bool> filter, params object[] args)
        {
            foreach (MonoBehaviour behaviour in objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (behaviour.gameObject.activeInHierarchy && filter(behaviour))
                {
                    behaviour.Send(message, args);
                }
            }
        }

        static void DestroyTree(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                DestroyTree(gameObject.transform.GetChild(i).gameObject);
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float timeSinceLevelLoad { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
