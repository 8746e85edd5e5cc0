using UnityEngine;

/// <summary>
/// Switches the scene to the race car the first time its detect object's renderer turns on, then
/// stays idle until Render_State is cleared again. The switch re-arms the other vehicles: it clears
/// their controllers' RestPos and their detectors' Render_State, re-enables their detect objects
/// and image targets, and disables the race car's own. Only the race car body stays active. It also
/// clears all four shared movement flags and silences the five sound objects, so that nothing from
/// the previous vehicle keeps driving or playing.
/// </summary>
public class RaceCar_Detect : MonoBehaviour {
    public GameObject Buick_ImageTargert;
	public GameObject FireEngine_ImageTargert;
	public GameObject PoliceCar_ImageTargert;
	public GameObject Excavator_ImageTargert;
	public GameObject RaceCar_ImageTargert;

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

	public GameObject Btn;

	/// <summary>
	/// Public and static, so other scripts can clear it to let this detector fire again.
	/// </summary>
	[System.NonSerialized]
	public static bool Render_State;

	public GameObject CarSound1;
	public GameObject CarSound2;
	public GameObject CarSound3;
	public GameObject CarSound4;
	public GameObject CarSound5;
	
	// Use this for initialization
	public void Start () {

	}
	
	// Update is called once per frame
	public void Update () {
		// Polls only while unlatched; once the switch has run, later frames skip the renderer
		// check.
		if (Render_State == false) {
			if (RaceCar_DetectObject.GetComponent<Renderer>().enabled == true) {
				// Latches first, so the whole switch runs once per detection.
				Render_State = true;
				//Buick_Controller
				Buick_Controller.RestPos = false;
				//FireEngine_Controller
				FireEngine_Controller.RestPos = false;
				//PoliceCar_Controller
				PoliceCar_Controller.RestPos = false;
				//Excavator_Controller
				Excavator_Controller.RestPos = false;
				//ChangeTexture
				ChangeTexture.RestPos = false;

				//Buick_Detect
				Buick_Detect.Render_State = false;
				//FireEngine_Detect
				FireEngine_Detect.Render_State = false;
				//Excavator_Detect
				Excavator_Detect.Render_State = false;
				//PoliceCar_Detect
				PoliceCar_Detect.Render_State = false;

				//Detect_Manager
				//Buick_DetectObject
				Buick_DetectObject.active = true;
				//FireEngine_DetectObject
				FireEngine_DetectObject.active = true;
				//PoliceCar_DetectObject
				PoliceCar_DetectObject.active = true;
				//Excavator DetectObject
				Excavator_DetectObject.active = true;
				//RaceCar_DetectObject
				RaceCar_DetectObject.active = false;

				//Controller Btn
				Btn.active = true;

				//Buick_ImageTargert
				Buick_ImageTargert.active = true;
				//FireEngine_ImageTargert
				FireEngine_ImageTargert.active = true;
				//PoliceCar_ImageTargert
				PoliceCar_ImageTargert.active = true;
				//Excavator_ImageTargert
				Excavator_ImageTargert.active = true;
				//RaceCar_ImageTargert
				RaceCar_ImageTargert.active = false;

				//Buick CarBody
				Buick.active  = false;
				//FireEngine CarBody
				FireEngine.active  = false;
				//PoliceCar CarBody
				PoliceCar.active  = false;
				//Excavator CarBody
				Excavator.active = false;
				//RaceCar CarBody
				RaceCar.active = true;

				//Movement BTN Set False
				MoveForward_Btn.MoveForward = false;
				// Held flags from the previous vehicle would otherwise keep moving the newly shown
				// car.
				MoveBack_Btn.MoveBack = false;
				TurnLeft_Btn.TurnLeft = false;
				TurnRight_Btn.TurnRight = false;

				//Setting Initial CarSound
				CarSound1.SetActive(false);
				CarSound2.SetActive(false);
				CarSound3.SetActive(false);
				CarSound4.SetActive(false);
				CarSound5.SetActive(false);
				// A SoundNum of 5 makes the shared button scripts pick CarSound5 on their next
				// press.
				CarSound.SoundNum = 5;
			}
		}
	}
}
