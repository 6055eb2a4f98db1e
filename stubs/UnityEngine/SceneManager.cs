// Stand-in for the Unity engine (not Unity's code): the build's scenes, the loaded scene and the
// player loop that runs each frame. The host registers the scenes and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static (string name, Action build)[] scenes = new (string, Action)[0];
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static int? pending;

        internal static int loadedIndex { get; private set; } = -1;
        internal static string loadedName => loadedIndex < 0 ? "" : scenes[loadedIndex].name;

        /// <summary>The scenes in build order, each with what creates its objects.</summary>
        public static void SetBuild(params (string name, Action build)[] build) => scenes = build;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string name) => pending = Array.FindIndex(scenes, s => s.name == name);
        public static void LoadScene(int index) => pending = index;

        /// <summary>
        /// Runs one frame: each enabled behaviour of each active object, in creation order, gets
        /// Awake and Start once, then Update; then OnGUI and OnDrawGizmos; then the coroutines and
        /// Invokes whose time has come; then a scene load asked for. True when a scene was loaded.
        /// </summary>
        public static bool RunFrame()
        {
            Time.deltaTime = Time.step * Time.timeScale;
            Time.time += Time.deltaTime;
            Gizmos.spheres.Clear();
            Gizmos.lines.Clear();
            foreach (var behaviour in Behaviours())
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    behaviour.Call("Awake");
                }
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
            foreach (var behaviour in Behaviours())
            {
                behaviour.Call("OnGUI");
                behaviour.Call("OnDrawGizmos");
            }
            MonoBehaviour.RunTimers();
            if (pending == null) return false;
            var index = pending.Value;
            pending = null;
            objects.ToList().ForEach(Object.Destroy);
            MonoBehaviour.timers.Clear();
            loadedIndex = index;
            scenes[index].build();
            return true;
        }

        /// <summary>Checked one by one, so what a script shows during the frame runs in it.</summary>
        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray())
                .Where(b => b.enabled && b.gameObject.activeInHierarchy);
    }
}
