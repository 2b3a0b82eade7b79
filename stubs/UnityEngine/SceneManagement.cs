// Stand-in for the engine's scene manager: loads go through the frame loop of Host.
namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			Host.pending = sceneName;
		}
		public static Scene GetActiveScene () {
			return new Scene { name = Host.scene };
		}
	}
}
