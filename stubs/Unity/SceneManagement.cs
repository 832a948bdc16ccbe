// Stand-in for the Unity engine: SceneManager over the scenes the host registers (EngineLoop.RegisterScene).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(int buildIndex) { this.buildIndex = buildIndex; }
        public int buildIndex { get; }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        // Takes effect at the start of the next frame.
        public static void LoadScene(int sceneBuildIndex) => EngineLoop.LoadScene(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene(EngineLoop.activeScene);
        // Raised after the new scene's Awake calls, before its Start calls.
        public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
        internal static void RaiseSceneLoaded(int buildIndex) => sceneLoaded?.Invoke(new Scene(buildIndex), LoadSceneMode.Single);
    }
}
