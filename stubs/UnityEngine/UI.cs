// Stand-in for the Unity engine: not Unity's code. UI images and texts, scene loading, and the two
// namespaces the scripts import without using.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame, through the builder the host registered for the name.</summary>
        public static void LoadScene(string sceneName) => Host.pendingScene = sceneName;
    }
}

namespace UnityEngine.EventSystems
{
    internal static class Imported { }
}

namespace UnityEngine.Events
{
    internal static class Imported { }
}
