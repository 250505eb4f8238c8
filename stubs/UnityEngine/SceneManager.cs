// Stand-in for UnityEngine.SceneManagement: loading a scene replaces the scene's objects; the scenes'
// own contents are not part of this code, so a loaded scene holds what was kept with DontDestroyOnLoad.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static Scene active = new Scene { name = "Loader" };

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            Debug.Log("Loading scene " + sceneName);
            foreach (GameObject root in EngineHost.roots.ToArray())
            {
                if (!root.keepOnLoad)
                {
                    EngineHost.DestroyNow(root);
                }
            }
            active = new Scene { name = sceneName };
        }
    }
}
