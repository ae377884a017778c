// Stand-in for the Unity engine (UnityEngine.SceneManagement): a scene is what the host
// registered for its name. LoadSceneAsync, at the end of the frame, drops the objects not kept
// by DontDestroyOnLoad, builds the scene and raises sceneLoaded.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>The host's part: what the named scene holds.</summary>
        public static void RegisterScene(string name, Action build)
        {
            scenes.RemoveAll(s => s.Key == name);
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            int index = scenes.FindIndex(s => s.Key == sceneName);
            if (index < 0) throw new ArgumentException("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            var op = new AsyncOperation();
            Engine.AtEndOfFrame(() =>
            {
                Engine.UnloadScene();
                scenes[index].Value();
                op.isDone = true;
                if (sceneLoaded != null) sceneLoaded(new Scene { name = sceneName, buildIndex = index }, LoadSceneMode.Single);
            });
            return op;
        }
    }
}
