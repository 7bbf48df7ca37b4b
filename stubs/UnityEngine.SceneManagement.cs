// Stands in for Unity's scene loading: a scene is laid out by the example's level builder.
namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
}

public static class SceneManager
{
    public static Action<int> builder;
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(int sceneBuildIndex)
    {
        Engine.objects.Clear();
        active.buildIndex = sceneBuildIndex;
        builder(sceneBuildIndex);
    }
}
