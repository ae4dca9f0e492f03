// Stand-in for Unity's UI, scene and event namespaces: the widgets hold the values the scripts set,
// and a scene load is recorded and logged, then starts from an empty scene that the host builds.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class ToggleGroup : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedSceneName;

        public static void LoadScene(string sceneName)
        {
            loadedSceneName = sceneName;
            Debug.Log("Scene loaded: " + sceneName);
            UnityHost.Reset();
            if (UnityHost.sceneBuilder != null)
                UnityHost.sceneBuilder();
        }
    }
}

namespace UnityEngine.Events { }
