/*
 * While the watched object is rendered, resets the scene on every frame: it unmutes one sound,
 * hides the button group and all five vehicles, shows the five detection objects, clears their
 * Render_State flags and the four movement flags, and turns off the five car sounds. When the
 * object isn't rendered it only mutes that sound.
 */
using UnityEngine;

[System.Serializable]
public class buickCar_SoundToggle : MonoBehaviour
{
	public GameObject Sound_RaceCar;
	public GameObject Game_Object;
	public GameObject Btn_All;
	public GameObject Buick;
	public GameObject FireEngine;
	public GameObject PoliceCar;
	public GameObject Excavator;
	public GameObject RaceCar;
	public GameObject Buick_DetectObject;
	public GameObject FireEngine_DetectObject;
	public GameObject PoliceCar_DetectObject;
	public GameObject Excavator_DetectObject;
	public GameObject RaceCar_DetectObject;
	public GameObject CarSound1;
	public GameObject CarSound2;
	public GameObject CarSound3;
	public GameObject CarSound4;
	public GameObject CarSound5;
 

// 賽車出現可聽地的聲音
	public void Update () {
		
		if(Game_Object.GetComponent<Renderer>().enabled == true) 
			
		{
			
			Buick_Detect.Render_State = false;
			FireEngine_Detect.Render_State = false;
			Excavator_Detect.Render_State = false;
			PoliceCar_Detect.Render_State = false;
			RaceCar_Detect.Render_State = false;
			
			Sound_RaceCar.GetComponent<AudioSource>().mute = false;
			Btn_All.active = false;
			Buick.active = false;
			FireEngine.active = false;
			PoliceCar.active = false;
			Excavator.active = false;
			RaceCar.active = false;
			Buick_DetectObject.active = true;
			FireEngine_DetectObject.active = true;
			PoliceCar_DetectObject.active = true;
			Excavator_DetectObject.active = true;
			RaceCar_DetectObject.active = true;
			
			// Cleared on every visible frame, so a press set elsewhere doesn't keep a vehicle
			// moving while this object is shown.
			MoveForward_Btn.MoveForward = false;
			MoveBack_Btn.MoveBack = false;
			TurnLeft_Btn.TurnLeft = false;
			TurnRight_Btn.TurnRight = false;
			
			// All five car sound objects go inactive together, so none keeps playing while this
			// object is rendered.
			CarSound1.SetActive(false);
			CarSound2.SetActive(false);
			CarSound3.SetActive(false);
			CarSound4.SetActive(false);
			CarSound5.SetActive(false);
			
		}else if(Game_Object.GetComponent<Renderer>().enabled == false) 
			
		{
			
			Sound_RaceCar.GetComponent<AudioSource>().mute = true;	
		}
		}
}
