// Stand-in for the Unity engine's player loop (Unity itself is not rebuilt): the host registers the
// scenes and runs the frames; the scripts get their life cycle, coroutines, scaled time and scene
// loads as Unity gives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's part: registering a scene builder by build index, and running one frame.
    /// </summary>
    public static class Engine
    {
        // The components of the scene objects, in creation order.
        internal static List<Component> components = new List<Component>();
        private static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        private static List<(float at, GameObject target)> doomed = new List<(float, GameObject)>();
        private static List<(float at, MonoBehaviour owner, IEnumerator routine)> routines = new List<(float, MonoBehaviour, IEnumerator)>();

        public static void AddScene(int buildIndex, Action build)
        {
            scenes[buildIndex] = build;
        }

        /// <summary>
        /// Runs one frame: Start for each component not yet started, in creation order, then Update,
        /// then the coroutines and destructions that are due in scaled time. What the host destroyed
        /// between two frames is gone before the next one's Update.
        /// </summary>
        public static void Step(float seconds)
        {
            Reap();
            components.RemoveAll(c => c.dead);
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<Component> updating = new List<Component>();
            for (int i = 0; i < components.Count; i++)
            {
                Component component = components[i];
                if (component is MonoBehaviour && component != null && component.gameObject.activeSelf)
                {
                    if (!component.started)
                    {
                        component.started = true;
                        Call(component, "Start");
                    }
                    updating.Add(component);
                }
            }
            foreach (Component component in updating.Where(c => c != null))
            {
                Call(component, "Update");
            }
            foreach (var routine in routines.Where(r => r.at <= Time.time || r.owner == null).ToList())
            {
                routines.Remove(routine);
                if (routine.owner != null)
                {
                    Run(routine.owner, routine.routine);
                }
            }
            Reap();
        }

        private static void Reap()
        {
            foreach (var target in doomed.Where(d => d.at <= Time.time).ToList())
            {
                doomed.Remove(target);
                Kill(target.target);
            }
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((Time.time + ((WaitForSeconds)routine.Current).seconds, owner, routine));
            }
        }

        internal static void Destroy(GameObject target, float delay)
        {
            doomed.Add((Time.time + delay, target));
        }

        /// <summary>
        /// A destroyed object leaves its parent's children; its own children die with it.
        /// </summary>
        private static void Kill(GameObject target)
        {
            target.transform.parent = null;
            target.destroyed = true;
        }

        internal static IEnumerable<Component> Find(Type type)
        {
            return components.Where(c => c != null && c.gameObject.activeSelf && type.IsInstanceOfType(c));
        }

        /// <summary>
        /// Calls Awake once on each new component: after a scene's builder, or at Instantiate.
        /// </summary>
        internal static void Wake()
        {
            foreach (Component component in components.ToList())
            {
                if (component != null && !component.awoken)
                {
                    component.awoken = true;
                    Call(component, "Awake");
                }
            }
        }

        internal static void Load(int buildIndex)
        {
            foreach (Component component in components.Where(c => c is Transform && !c.gameObject.kept).ToList())
            {
                Kill(component.gameObject);
            }
            scenes[buildIndex]();
            Wake();
        }

        private static void Call(Component component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>
        /// The frame's length times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }

        internal static float time;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Destroys every object that DontDestroyOnLoad does not keep, then builds the scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Load(sceneBuildIndex);
        }
    }
}
