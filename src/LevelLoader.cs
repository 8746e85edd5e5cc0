using UnityEngine;
using System.Collections;

/// <summary>
/// Stays alive across the scene switch and swaps loading pictures as the "Driving" scene loads in
/// the background.
/// </summary>
public class LevelLoader : MonoBehaviour {
	#region 螢幕置中縮放參數
	// 開啟Loading 顯示圖片GUI物件
	public GameObject loading;

	// Loading 顯示圖片
	private GUITexture GUI_loading;

	//Loading 運作圖片
	public Texture2D[] Loading_Texture;

	// The asynchronous lock operation completion for switching scenes (for progress)
	private AsyncOperation async ;
	#endregion

	// Use this for initialization
	IEnumerator Start () {
		// Don't destroy the 'ScriptHolder' since it holds the functions that we're using on the next scene
		DontDestroyOnLoad( this );
		
		print("Loading..."); // Optional console log
		// The loading object must carry a GUITexture component, or the texture swaps
		// below fail.
		GUI_loading=this.loading.GetComponent<GUITexture>();
		
		// As async goes for ASync... instead of a boolean named done we're using a float (because of progress).
		// LoadLevelWithProgress is a simple function holding the content of the lock operation that simulates a simple asynchronous transition.
		// LoadLevelWithProgress is defined below tha Start function and it's more explained in there.
		yield return StartCoroutine(LoadLevelWithProgress("Driving"));
		
		print("Loading complete"); // Optional console log
	}
	
	// Update is called once per frame
	void Update () {
		print("async.progress="+async.progress);
	}



	// Instead of loading the level in a blocking WWW fashion and displaying its value, 
	// we're using a corutine to load the level in an asynchronous request fashion and displaying its progression.
	public IEnumerator LoadLevelWithProgress( string levelToLoad ){
		// Requesting a level loading using Unity Api's for async operations
		async = Application.LoadLevelAsync( levelToLoad );

		// When we have an async operation we must keep our eyes on its transcations to for later complete the switch.
		// Simple while lock that checks every frame for the async completion percent.
		while (!async.isDone) {
			// The bands are about 1/12 and 2/12 of progress: up to 0.08333 shows picture 0, up to
			// 0.1666 shows picture 1, and above that the last picture set stays. Loading_Texture
			// needs at least two entries.
			if(async.progress<=0.08333f)
				GUI_loading.texture = Loading_Texture[0];
			
			else if(async.progress>0.08333f && async.progress<=0.1666f)
				GUI_loading.texture = Loading_Texture[1];			
			// Just to keep track of what's going on.
			print("%: " + async.progress);

			// Wait for a new frame and then re-evaluate if while unblocks.
			yield return null;
		}
	}
}
