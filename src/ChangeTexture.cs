/*
 * Plays a traffic light texture sequence and then a pedestrian frame animation when the car is
 * shown. Update starts Traffic_Light once Traffic_Light_State is set, clears that flag and latches
 * RestPos, so it isn't restarted while RestPos stays true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChangeTexture : MonoBehaviour
{// 控制紅綠燈動畫
	
	public float speed = 0.27f;
	[System.NonSerialized]
		static public float TimeNum;
		
	private int TextureNum;
	
	public Texture2D[] TrafficLight_Texture;
	public Texture2D[] Walking_Texture;
	
	public GameObject Walking;
	[System.NonSerialized]
		static public bool RestPos;
	[System.NonSerialized]
		static public bool Walking_State;
	// Use this for initialization
	
	public void Start () {
	
	}
	
	// Update is called once per frame
		public void Update () {
		
	// 當汽車出現時，來觸發紅綠燈動畫事件
		
		if(BuickCar_ShowAnim.Traffic_Light_State == true  & RestPos == false)
		{
			StartCoroutine( Traffic_Light());
			BuickCar_ShowAnim.Traffic_Light_State = false;
			RestPos = true;
		}
	}
	
	// 增加一個 紅綠燈 自訂義函數
	public  IEnumerator Traffic_Light()
	
	{
		// Needs at least three TrafficLight_Texture entries and 29 Walking_Texture entries, as the
		// loop reaches index 28.
		Walking.gameObject.GetComponent<Renderer>().material.mainTexture = Walking_Texture[0];
		this.gameObject.GetComponent<Renderer>().material.mainTexture = TrafficLight_Texture[0];
		
		yield return new WaitForSeconds(2);
		
		this.gameObject.GetComponent<Renderer>().material.mainTexture = TrafficLight_Texture[1];
		
		yield return new WaitForSeconds(2);
		
		this.gameObject.GetComponent<Renderer>().material.mainTexture = TrafficLight_Texture[2];
		
		// 行人號誌動畫：前10格每格0.2秒，其餘每格0.3秒
		for (int frame = 0; frame <= 28; frame++)
		{
			// Ten frames at 0.2 s plus nineteen at 0.3 s take 7.7 s, so the whole coroutine lasts
			// about 11.7 s.
			yield return new WaitForSeconds(frame < 10 ? 0.2f : 0.3f);
			
			Walking.gameObject.GetComponent<Renderer>().material.mainTexture = Walking_Texture[frame];
		}
		
		
	}
}
