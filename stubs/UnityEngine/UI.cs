// Stand-in for Unity's UI package (not Unity's code): the canvas Text, Image and InputField the
// game's scripts hold.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class InputField : Behaviour
	{
	}
}
