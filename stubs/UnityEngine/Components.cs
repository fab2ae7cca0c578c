// Stand-in for the Unity engine's built-in components, assets, PlayerPrefs and Android bridge (Unity
// itself is not rebuilt): nothing is drawn or played; a sound and a Java call are written to the
// console instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;

        public void PlayOneShot(AudioClip clip)
        {
            if (!mute)
            {
                Console.WriteLine("sound: " + clip.name);
            }
        }
    }

    /// <summary>
    /// Kept as "key=value" lines in the file that the variable UNITY_PLAYERPREFS names, else in the
    /// user's ~/.config/unity3d/playerprefs, so that they survive a restart as on a phone.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string FilePath()
        {
            return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "playerprefs");
        }

        private static Dictionary<string, int> Load()
        {
            if (!File.Exists(FilePath()))
            {
                return new Dictionary<string, int>();
            }
            return File.ReadAllLines(FilePath()).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
        }

        /// <summary>
        /// 0 for a missing key.
        /// </summary>
        public static int GetInt(string key)
        {
            int value;
            Load().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath())));
            File.WriteAllLines(FilePath(), prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public class AndroidJavaObject
    {
        // The Java class, or the static field, that this object stands for.
        protected readonly string javaName;

        public AndroidJavaObject(string className)
        {
            javaName = className;
        }

        public override string ToString()
        {
            return javaName;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(javaName + "." + fieldName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine(javaName + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Color color = Color.white;
    }
}
