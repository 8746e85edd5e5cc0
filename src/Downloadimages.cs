using UnityEngine;

using System.Collections;

[System.Serializable]
public class Downloadimages : MonoBehaviour
{
	private WWW www;
	private Texture2D texture;
	private byte[] bytes;
	private bool Press;
	
	public string dir;
	
	
	public Downloadimages()
	{
		// 取得 Android 內部存放資料夾
		dir = Application.persistentDataPath;
	}
	
		public IEnumerator Start () {
		print("正從網頁下載");
		// 讀取此URL的圖片
		www = new WWW("http://www.bookstore.example/uploads/product/w205/7a13d75d6e04bc53233348fd4c7d1caf.jpg");
		// Start runs as a coroutine; the texture is only read after the download has finished.
		yield return www;//等待直到下載完成
		texture = www.texture;
		print(dir);
		}

	public void Update () {
		
		if(Press == true && texture != null)
			{
				GetComponent<Renderer>().material.mainTexture = texture;
				// Press is set by a tap on this object, so the image is applied and written once
				// per tap, as soon as the download has finished, then cleared.
				bytes = texture.EncodeToJPG();
				System.IO.File.WriteAllBytes("/sdcard/Pictures/testPicture.jpg", bytes);
				Press = false;
			}
	}
	
	
	public void OnMouseDown () {
		Press = true;
		Application.CaptureScreenshot("Screenshot.png");// 用來做螢幕截圖
	}
}
