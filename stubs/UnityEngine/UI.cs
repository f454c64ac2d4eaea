// Stand-in for the Unity engine's UI (not the engine itself): the parts the scripts set and read.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}

	public class RawImage : Behaviour
	{
		public Texture texture { get; set; }
	}

	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
	}
}
