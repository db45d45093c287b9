// Stand-in for the rest of the Unity engine that the game's scripts call (UnityEngine): not
// Unity's code. It plays an Android phone: saved values go to a small file, links and logs go to
// standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    /// <summary>
    /// Saved values, kept from one launch to the next in a file in the working folder.
    /// </summary>
    public static class PlayerPrefs
    {
        const string path = "playerprefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out string value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) ? number : 0;
        }

        public static float GetFloat(string key)
        {
            return Values.TryGetValue(key, out string value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : 0f;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(path);
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(path, Values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is excluded; an empty range gives min.
        /// </summary>
        public static int Range(int min, int max)
        {
            return min < max ? random.Next(min, max) : min;
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class GUI
    {
        /// <summary>
        /// The labels drawn in this frame's OnGUI.
        /// </summary>
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text)
        {
            labels.Add(text);
        }
    }

    public enum RuntimePlatform
    {
        IPhonePlayer,
        Android,
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }

        /// <summary>
        /// Sends OnApplicationQuit to every behaviour and ends the frame loop.
        /// </summary>
        public static void Quit()
        {
            Player.Quit();
        }
    }

    public class Sprite : Object
    {
    }

    public class Texture2D : Object
    {
        readonly byte[] bytes;

        internal Texture2D(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte[] EncodeToPNG()
        {
            return bytes;
        }
    }

    /// <summary>
    /// Downloads an http(s) or file address when it is made, so it is done by the first yield.
    /// </summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public readonly string error;
        public readonly Texture2D texture;

        public WWW(string url)
        {
            byte[] bytes = new byte[0];
            try
            {
                Uri uri = new Uri(url);
                bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : client.GetByteArrayAsync(uri).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            texture = new Texture2D(bytes);
        }

        /// <summary>
        /// The download is over once it is made, so nothing is held to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
