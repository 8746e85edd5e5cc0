// Stand-in of the Unity engine: level loading, the phone's browser and storage, downloads and coroutine waits.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Application
	{
		internal const int screenWidth = 640, screenHeight = 1136;

		/// <summary>The level last loaded; scenes are not written, so a load only records it.</summary>
		public static string loadedLevelName { get; internal set; } = "";

		public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppDomain.CurrentDomain.FriendlyName)).FullName;

		/// <summary>Records the level and removes every object not kept by DontDestroyOnLoad.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject o in Host.objects.Where(o => !Kept(o)).ToList()) Host.Remove(o);
		}

		static bool Kept(GameObject o) => o.keep || (o.transform.parent != null && Kept(o.transform.parent.gameObject));

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation load = new AsyncOperation(name);
			Host.loads.Add(load);
			return load;
		}

		/// <summary>The phone's browser: prints the address.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		/// <summary>The renderer: writes a blank PNG of the screen to that file.</summary>
		public static void CaptureScreenshot(string filename)
		{
			using (FileStream file = File.Create(filename))
				new StbImageWriteSharp.ImageWriter().WritePng(new byte[screenWidth * screenHeight * 4], screenWidth, screenHeight, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, file);
		}
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Loads its level in twenty steps, one a frame.</summary>
	public class AsyncOperation : YieldInstruction
	{
		readonly string level;
		int steps;
		internal AsyncOperation(string level) { this.level = level; }
		public float progress => steps / 20f;
		public bool isDone => steps == 20;

		internal void Advance()
		{
			if (++steps < 20) return;
			Host.loads.Remove(this);
			Application.LoadLevel(level);
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		int frame;
		float time;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready()
		{
			switch (routine.Current)
			{
				case WaitForSeconds wait: return Time.time + 1e-4f >= time + wait.seconds;
				case WWW www: return www.isDone;
				case AsyncOperation load: return load.isDone;
				case Coroutine inner: return inner.done;
				default: return Host.frameCount > frame;
			}
		}

		internal void Step()
		{
			frame = Host.frameCount;
			time = Time.time;
			done = !routine.MoveNext();
		}
	}

	/// <summary>A real HTTP GET; HttpClient's proxy setting (http_proxy) decides where it goes.</summary>
	public class WWW
	{
		readonly Task<byte[]> download;

		public WWW(string url)
		{
			download = new HttpClient().GetByteArrayAsync(url);
		}

		public bool isDone => download.IsCompleted;

		/// <summary>The downloaded JPEG or PNG, decoded.</summary>
		public Texture2D texture
		{
			get
			{
				StbImageSharp.ImageResult image = StbImageSharp.ImageResult.FromMemory(download.Result, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
				return new Texture2D(image.Width, image.Height) { pixels = image.Data };
			}
		}
	}
}
