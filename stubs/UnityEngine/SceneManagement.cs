// Stand-in for UnityEngine.SceneManagement: the scripts only name the namespace, which needs a type to exist.
namespace UnityEngine.SceneManagement
{
	internal static class SceneManager
	{
	}
}
