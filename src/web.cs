/*
 * Downloads an image from a fixed URL and sets it as this object's material texture.
 */
using UnityEngine;
using System.Collections;

public class web : MonoBehaviour {
	IEnumerator Start(){
		// 取得網路圖片資料
		string url="http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";
		WWW www=new WWW(url);
		yield return www;
		
		// 放置圖片到3D平面上
		Renderer renderer=GetComponent<Renderer>();
		renderer.material.mainTexture=www.texture;
	}
}
