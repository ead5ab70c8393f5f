// Stand-in for the Unity engine: the UnityEngine.SceneManagement namespace, which the scripts import
// and do not use (they load scenes through Application).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
