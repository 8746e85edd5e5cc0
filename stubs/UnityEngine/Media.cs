// Stand-in of the Unity engine: renderers, textures, sounds and GUI elements, as plain state the scripts set and read.
using System.IO;

namespace UnityEngine
{
	/// <summary>Drawn while enabled; the AR tracker (the host) turns it on when its card is seen.</summary>
	public class Renderer : Component
	{
		Material own;
		public bool enabled { get; set; } = true;
		public Material material => own ?? (own = new Material());
	}

	public class Material
	{
		public Texture mainTexture { get; set; }
	}

	public class Texture : Object
	{
	}

	/// <summary>RGBA pixels, 4 bytes a pixel.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 4];
		}

		public int width { get; }
		public int height { get; }
		internal byte[] pixels;

		public byte[] EncodeToJPG()
		{
			MemoryStream stream = new MemoryStream();
			new StbImageWriteSharp.ImageWriter().WriteJpg(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream, 75);
			return stream.ToArray();
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute { get; set; }
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
	}

	public static class GUI
	{
		/// <summary>True in the frame in which touch 0 ends inside the rectangle (GUI y counted from the top of the 640x1136 screen).</summary>
		public static bool Button(Rect position, string text)
		{
			if (Input.touchCount == 0 || Input.GetTouch(0).phase != TouchPhase.Ended) return false;
			Vector2 point = Input.GetTouch(0).position;
			float y = Application.screenHeight - point.y;
			return point.x >= position.x && point.x <= position.x + position.width && y >= position.y && y <= position.y + position.height;
		}
	}
}
