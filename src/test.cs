/*
 * Draws one GUI button that starts an asynchronous load of the "Driving" scene.
 */
using UnityEngine;

public class test : MonoBehaviour {
	#region 螢幕置中縮放參數
	// 開啟Loading 顯示圖片GUI物件
	public GameObject loading;
	// 初始螢幕解析度參數
	public float originalWidth = 640f; // 參考用解析度
	public float originalHeight = 1136f; // 參考用解析度
	
	private Vector3 scale;

	public Texture2D progressBar;
	#endregion
	private AsyncOperation async;
	private float progress;
	// 腳本啟動
	void Start () {
	}
	void OnGUI () {
		// async is null until the button is pressed, so progress stays 0 until then.
		if(async != null)
				progress =async.progress;
		//顯示ＧＵＩ按鈕
		if (GUI.Button (new Rect (50,474,100,50), "Stage1")) {
			async = Application.LoadLevelAsync("Driving");
		}
	}
}
