// Stand-in for the Unity engine: the UI components (UnityEngine.UI) that the game's scripts use.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; }
		public Color color { get; set; }
		public int fontSize { get; set; }
	}

	public class Image : MonoBehaviour
	{
		public Color color { get; set; }
		public Sprite sprite { get; set; }
	}

	public class Button : MonoBehaviour
	{
	}
}
