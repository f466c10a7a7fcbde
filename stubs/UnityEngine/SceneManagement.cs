// Stand-in for Unity's engine (UnityEngine.SceneManagement): the scripts import the namespace but
// use nothing from it; the scene is built by the host.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
