// Stand-in for the Unity engine, not rebuilt: just what the game's code calls of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public static List<GameObject> all = new List<GameObject>();
        public string name;
        public bool activeSelf = true;
        private List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name) { this.name = name; all.Add(this); }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            MonoBehaviour.Call(component, "Awake");
            MonoBehaviour.starting.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// Searches every object, hidden ones included, whereas Unity's GameObject.Find returns
        /// only active objects.
        /// </summary>
        public static GameObject Find(string name) { return all.Find(o => o.name == name); }
    }

    public class MonoBehaviour
    {
        internal static List<MonoBehaviour> starting = new List<MonoBehaviour>();
        private static List<Coroutine> running = new List<Coroutine>();
        public GameObject gameObject;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            running.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(string methodName) { running.RemoveAll(c => c.owner == this && c.routine.GetType().Name.StartsWith("<" + methodName + ">")); }

        public static bool Frame()
        {
            // Time.time advances by a fixed 0.1 per Frame call here, while Unity's follows real
            // elapsed time.
            Time.time += 0.1f;
            foreach(var component in starting.ToArray())
            {
                starting.Remove(component);
                Call(component, "Start");
            }
            running.RemoveAll(c => !c.Step());
            return running.Count > 0;
        }

        public static void Clear()
        {
            GameObject.all.Clear();
            starting.Clear();
            running.Clear();
            AudioListener.pause = false;
            AudioListener.volume = 1;
        }

        internal static void Call(MonoBehaviour component, string method) { component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null); }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        private float wake;

        internal bool Step()
        {
            if(Time.time < wake)
            {
                return true;
            }
            var going = routine.MoveNext();
            wake = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
            return going;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioClip { public string name; }

    public class AudioSource
    {
        public float volume = 1;
        public bool loop;
        public AudioClip clip;

        /// <summary>
        /// Only logs the clip name, whereas Unity's AudioSource.Play outputs the clip's audio.
        /// </summary>
        public void Play()
        {
            if(!AudioListener.pause && AudioListener.volume > 0 && volume > 0)
            {
                Debug.Log("[audio] " + clip.name);
            }
        }
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public static class Time { public static float time; }

    public static class Random
    {
        private static System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

    public static class PlayerPrefs
    {
        private static Dictionary<string, string> prefs;
        private static string file;

        public static void Load(string path)
        {
            file = path;
            prefs = File.Exists(path) ? File.ReadAllLines(path).ToDictionary(l => l.Split('=')[0], l => l.Split('=', 2)[1]) : new Dictionary<string, string>();
        }

        public static int GetInt(string key, int value = 0) { return int.Parse(GetString(key, value.ToString())); }
        public static void SetInt(string key, int value) { prefs[key] = value.ToString(); }
        public static string GetString(string key, string value = "") { return prefs.GetValueOrDefault(key, value); }
        public static void SetString(string key, string value) { prefs[key] = value; }
        /// <summary>
        /// Writes all prefs as key=value lines to the file given to Load, whereas Unity keeps
        /// PlayerPrefs in platform storage and has no Load.
        /// </summary>
        public static void Save() { File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value)); }
    }
}
