// Stand-in for the Unity engine: SceneManager over the scenes the host registers (EngineLoop.RegisterScene).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(int buildIndex) { this.buildIndex = buildIndex; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        // Takes effect at the start of the next frame.
        public static void LoadScene(int sceneBuildIndex) => EngineLoop.LoadScene(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene(EngineLoop.activeScene);
    }
}
