// The rest of the plain Unity stand-in in UnityEngine.cs.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loading;

        public static void LoadScene(string sceneName) => loading = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
