using UnityEngine;
using System.Collections;

[System.Serializable]
public class BuickCar_ShowAnim : MonoBehaviour
{
	public GameObject Car;
	public GameObject Cloud;		
	[System.NonSerialized]
		static public bool Traffic_Light_State;
	private bool Car_Shown;

	// Use this for initialization
	public IEnumerator Start () {
		
		Car.SetActive(false);
		Cloud.SetActive(false);
		
		// Car and cloud stay hidden for the first two seconds, then appear together.
		yield return new WaitForSeconds(2);
		
		Car.SetActive(true);
		Cloud.SetActive(true);
		
	}
	
	// Update is called once per frame
		public void Update () {
//		"當車子的Renderer是開著的話，座標值一律歸0"
		
		if(Car.GetComponent<Renderer>().enabled == true) 
			
		{
			// RestPos is cleared once, as the car appears, so each vehicle controller snaps back to
			// its start pose on its next Update and then drives from there.
			if(Car_Shown == false)
			{
				Buick_Controller.RestPos = false;
				FireEngine_Controller.RestPos = false;
				PoliceCar_Controller.RestPos = false;
				Excavator_Controller.RestPos = false;
				RaceCar_Controller.RestPos = false;
			}
			Car_Shown = true;
	
			Traffic_Light_State = true;//當汽車出現時，來觸發紅綠燈動畫事件
			
		}else
			
		{
			// The flag drops as soon as the car is hidden, so the light only triggers while it is
			// visible.
			Traffic_Light_State = false;
			Car_Shown = false;
		}

	}
}
