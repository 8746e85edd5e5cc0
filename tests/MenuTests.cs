/*
 * Tests the menu, loading, link and download scripts one at a time, each on a new scene. Buttons
 * get their touches from Play helpers at their screen position, or from Gui, which flips a GUI y
 * into screen y. A level counts as loaded when Application.loadedLevelName changes from empty. The
 * web picture test sends HttpClient through a local proxy started by Proxy, and restores the
 * default proxy afterwards.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Converts a GUI point, with y measured from the top of a 1136-high screen, into a touch-end
	/// position. For example, (100, 530) becomes screen y 606.
	/// </summary>
	static Touch Gui(float x, float y) =>
		new Touch { phase = TouchPhase.Ended, position = new Vector2(x, 1136 - y) };

	[Fact]
	public void CloseInfo_HidesWindowAndShowsTipOnce()
	{
		Play.NewScene();
		GameObject info = new GameObject("GUI_Info"), tip = new GameObject("GUI_Tip");
		GameObject close = Play.Button("Close", 100, 100);
		close.AddComponent<Close_Info>().GUI_Info = info;
		Play.With("Tip", out Show_Tip2 show);
		show.GUI_Tip = tip;
		Host.Frame();
		Assert.False(tip.activeSelf);
		Play.Tap(close);
		Assert.False(info.activeSelf);
		Assert.True(tip.activeSelf);
		tip.SetActive(false);
		// Three further frames with the tip hidden by hand do not bring it back, so the tip is
		// shown once.
		Play.Frames(3);
		Assert.False(tip.activeSelf);
	}

	[Fact]
	public void MenuButtons_HideLoadingThenShowItAndLoadTheirLevel()
	{
		var cases = new (Type type, string field, string level)[] {
			(typeof(IntroLoadButton), "Loading", "APP_Introduction"), (typeof(Load_Experience), "Loading", "Experience"),
			(typeof(Load_Info), "Loading", "Info"), (typeof(Load_Main), "Loading", "Main"),
			(typeof(Load_full), "Loading", "Driving"), (typeof(Load_FullVersion), "GUI_Loading", "Driving") };
		foreach (var c in cases)
		{
			Play.NewScene();
			GameObject loading = new GameObject("Loading"), button = Play.Button("Button", 100, 100);
			// The component type is only known at run time here, so AddComponent<T> is made
			// generic by reflection.
			object script = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(c.type).Invoke(button, null);
			c.type.GetField(c.field).SetValue(script, loading);
			// Before any touch, the first frame hides the loading object and loads no level.
			Host.Frame();
			Assert.False(loading.activeSelf, c.type.Name);
			Assert.Equal("", Application.loadedLevelName);
			// The loading object shows and the level loads in the same frame as the touch begin.
			Host.Frame(Play.At(button, TouchPhase.Began));
			Assert.True(loading.activeSelf, c.type.Name);
			Assert.Equal(c.level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void LevelLoader_SwapsPicturesByProgressAndSurvivesTheLoad()
	{
		Play.NewScene();
		GameObject loading = new GameObject("Loading");
		GUITexture picture = loading.AddComponent<GUITexture>();
		Texture2D[] pictures = { new Texture2D(1, 1), new Texture2D(1, 1) };
		GameObject holder = Play.With("ScriptHolder", out LevelLoader loader);
		Camera kept = holder.AddComponent<Camera>();
		loader.loading = loading;
		loader.Loading_Texture = pictures;
		// Progress grows by 0.05 each frame, so frame n sees 0.05 × (n − 1).
		Play.Frames(2); // progress 0, 0.05
		Assert.Same(pictures[0], picture.texture);
		Play.Frames(1); // 0.1
		Assert.Same(pictures[1], picture.texture);
		Play.Frames(1); // 0.15
		// Clearing the picture lets the next frame show whether anything sets it again.
		picture.texture = null;
		Play.Frames(1); // 0.2: above the bands no picture is set
		Assert.Null(picture.texture);
		Play.Frames(15);
		Assert.Equal("", Application.loadedLevelName);
		Play.Frames(1);
		// The 21st frame reaches progress 1.0, and only then is Driving loaded.
		Assert.Equal("Driving", Application.loadedLevelName);
		// The holder's camera is still the main camera after the load, so the script's object
		// outlives the scene change.
		Assert.Same(kept, Camera.main);
	}

	[Fact]
	public void Stage1Button_LoadsDrivingAsyncOnlyWhenTouchEndsInside()
	{
		Play.NewScene();
		Play.With<test>("Menu", out _);
		Host.Frame(Gui(100, 530));
		// Both first touches end outside the button, so no load starts even 25 frames later.
		Host.Frame(Gui(160, 499));
		Play.Frames(25);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frame(Gui(100, 499));
		// A touch ending inside starts an asynchronous load, so the level is not yet loaded on the
		// tap's own frame.
		Assert.Equal("", Application.loadedLevelName);
		Play.Frames(20);
		Assert.Equal("Driving", Application.loadedLevelName);
	}

	[Fact]
	public void ShopButtonOpensShopAndDownloadButtonShowsPanel()
	{
		Play.NewScene();
		GameObject shop = Play.Button("Shop", 100, 100), download = Play.Button("Download", 300, 100), panel = new GameObject("Panel");
		shop.AddComponent<OpenURL_BuyBook>();
		download.AddComponent<OpenURL_Download>().Download_UI = panel;
		panel.SetActive(false);
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// The shop tap is observed through console output, and the finally block restores the
		// console even if a frame throws.
		try { Host.Frame(); Play.Tap(shop); }
		finally { Console.SetOut(console); }
		Assert.Contains("OpenURL http://www.bookshop.example/product.html?v=2510", output.ToString());
		Assert.False(panel.activeSelf);
		Play.Tap(download);
		Assert.True(panel.activeSelf);
	}

	[Fact]
	public void CarSound1ButtonActivatesSoundOnlyForSoundNum1()
	{
		Play.NewScene();
		GameObject button = Play.Button("Test", 100, 100), sound = new GameObject("CarSound1");
		button.AddComponent<NewBehaviourScript>().CarSound1 = sound;
		sound.SetActive(false);
		CarSound.SoundNum = 2;
		Play.Tap(button);
		Assert.False(sound.activeSelf);
		CarSound.SoundNum = 1;
		Play.Tap(button);
		Assert.True(sound.activeSelf);
	}

	// A loopback HTTP proxy answering each GET with a black JPEG: 3x2 for the web picture, 5x2 for others.
	static TcpListener Proxy()
	{
		// Port 0 lets the system choose a free port, which the test reads back from LocalEndpoint.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Task.Run(() =>
		{
			// The loop ends only when Stop makes AcceptTcpClient throw, which ends the background
			// task.
			while (true)
				using (TcpClient client = listener.AcceptTcpClient())
				{
					NetworkStream stream = client.GetStream();
					StreamReader reader = new StreamReader(stream);
					string line = reader.ReadLine();
					// Reads header lines up to the blank line, so the whole request is consumed
					// before the reply.
					while (!string.IsNullOrEmpty(reader.ReadLine())) { }
					byte[] body = new Texture2D(line.Contains("/ec_metros/ourcams/fridays.jpg") ? 3 : 5, 2).EncodeToJPG();
					stream.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n"));
					stream.Write(body);
				}
		});
		return listener;
	}

	[Fact]
	public void WebPictures_ShownAndDownloadAppliedSavedOncePerTap()
	{
		const string saved = "/sdcard/Pictures/testPicture.jpg";
		// The directory is created and old outputs are deleted, so the checks below see only this
		// run's files.
		Directory.CreateDirectory("/sdcard/Pictures");
		File.Delete(saved);
		File.Delete("Screenshot.png");
		Play.NewScene();
		Renderer plane = Play.With<web>("Plane", out _).AddComponent<Renderer>();
		GameObject book = Play.Button("Book", 100, 100);
		Renderer bookRenderer = book.AddComponent<Renderer>();
		Downloadimages images = book.AddComponent<Downloadimages>();
		// Downloadimages keeps its downloaded texture in a private field, which is read by
		// reflection to know when the download is done.
		FieldInfo texture = typeof(Downloadimages).GetField("texture", BindingFlags.NonPublic | BindingFlags.Instance);
		IWebProxy proxy = HttpClient.DefaultProxy;
		TcpListener listener = Proxy();
		try
		{
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			// Runs at most 500 frames with a 10 ms sleep after each, until both the plane and the
			// download have a texture.
			for (int i = 0; i < 500 && (plane.material.mainTexture == null || texture.GetValue(images) == null); i++)
			{
				Host.Frame();
				Thread.Sleep(10);
			}
		}
		finally { HttpClient.DefaultProxy = proxy; listener.Stop(); }
		Assert.Equal(3, ((Texture2D)plane.material.mainTexture).width);
		// Downloading alone neither textures the book nor saves the file.
		Assert.Null(bookRenderer.material.mainTexture);
		Assert.False(File.Exists(saved));
		Host.Frame(Play.At(book, TouchPhase.Began));
		Assert.Equal(5, ((Texture2D)bookRenderer.material.mainTexture).width);
		// Every JPEG begins with the bytes FF D8.
		Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(saved)[..2]);
		Assert.True(File.Exists("Screenshot.png"));
		File.Delete(saved);
		Play.Frames(3);
		// Three frames without a touch after the file is deleted do not write it again, so the
		// save happens once per tap.
		Assert.False(File.Exists(saved));
	}
}
