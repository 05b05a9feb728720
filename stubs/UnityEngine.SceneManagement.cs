// Stands in for Unity's scene loading (UnityEngine.SceneManagement). No other scene is in this
// project: loading one records its name, and the objects and coroutines of the old scene go.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene asked for last, for the host to read.
        /// </summary>
        public static string loadedScene { get; private set; }

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
            GameObject.live.Clear();
            MonoBehaviour.StopAll();
        }
    }
}
