// Stand-in for Unity's UI and scene manager (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.SceneManagement): not Unity's code, only what the game's scripts call. Nothing is
// drawn; the start program prints the values.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class RawImage : Component
    {
        public Texture2D texture;
    }

    public class Selectable : Component
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Slider : Selectable
    {
        public float value;
    }

    public class InputField : Selectable
    {
        public string text = "";
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            listeners.ForEach(l => l());
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The scene is built at the end of the frame, after every root object that was not
        /// passed to DontDestroyOnLoad is destroyed.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Player.Load(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Player.activeScene };
        }
    }
}
