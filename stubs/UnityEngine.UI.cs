// Stand-in for Unity's UI (UnityEngine.UI): the fields the scripts in src/ read and write, nothing drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public struct SpriteState
	{
		public Sprite pressedSprite;
	}

	public class Button : Component
	{
		public SpriteState spriteState;
	}

	public class Toggle : Component
	{
		public bool isOn;
	}
}
