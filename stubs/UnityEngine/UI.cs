// Stand-in for the engine's UI module: the texts, buttons and images that the scripts set.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
		public Color color;
	}

	public class Button : Component {
	}

	public class Image : Component {
		public Sprite sprite;
	}
}
