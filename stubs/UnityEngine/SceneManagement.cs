// Part of the plain stand-in for the Unity engine (see UnityEngine.cs): scene loads, and the
// frame that runs the scripts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static string pending;

        /// <summary>
        /// The stand-in's own: the scenes it can build, by name; building one makes its objects.
        /// </summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>
        /// The stand-in's own: the name of the scene built last.
        /// </summary>
        public static string ActiveScene { get; private set; }

        /// <summary>
        /// The stand-in's own: whether a load waits for the next frame.
        /// </summary>
        public static bool LoadPending
        {
            get { return pending != null; }
        }

        /// <summary>
        /// Takes effect at the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        /// <summary>
        /// The stand-in's own: one frame. A pending load first destroys every object not kept by
        /// DontDestroyOnLoad and builds the scene; then each live script that has not started
        /// starts, and each one updates.
        /// </summary>
        public static void RunFrame()
        {
            if (pending != null)
            {
                string sceneName = pending;
                pending = null;
                GameObject.live.Where(obj => !obj.kept).ToList().ForEach(Object.DestroyImmediate);
                ActiveScene = sceneName;
                Scenes[sceneName]();
            }
            List<MonoBehaviour> scripts = GameObject.live.SelectMany(obj => obj.components)
                .OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(script => script && !script.started))
            {
                script.started = true;
                script.Send("Start");
            }
            foreach (MonoBehaviour script in scripts.Where(script => script))
            {
                script.Send("Update");
            }
            Input.Released = null;
        }
    }
}
