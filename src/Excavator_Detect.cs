/*
 * Polls the excavator detect object's renderer every frame and, on the first frame it is enabled,
 * switches the scene to the excavator alone. Render_State, a static, latches that switch so it
 * fires once. The check runs again only after another detect script clears it.
 */
using UnityEngine;

/// <summary>
/// When the excavator card is first recognised, this resets all other vehicles, buttons and
/// sounds, and hides the excavator's own target so the switch happens only once.
/// </summary>
public class Excavator_Detect : MonoBehaviour {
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

	[System.NonSerialized]
	public static bool Render_State;

	public GameObject CarSound1;
	public GameObject CarSound2;
	public GameObject CarSound3;
	public GameObject CarSound4;
	public GameObject CarSound5;

	// Update is called once per frame
	public void Update () {
		if (Render_State == false) {
			if (Excavator_DetectObject.GetComponent<Renderer>().enabled == true) {
				Render_State = true;
				// Clearing RestPos on the other four controllers sends each of those cars back to
				// the pose it had at Start the next time its Update runs.
				Buick_Controller.RestPos = false;
				FireEngine_Controller.RestPos = false;
				PoliceCar_Controller.RestPos = false;
				RaceCar_Controller.RestPos = false;
				ChangeTexture.RestPos = false;

				Buick_Detect.Render_State = false;
				FireEngine_Detect.Render_State = false;
				PoliceCar_Detect.Render_State = false;
				RaceCar_Detect.Render_State = false;

				Buick_DetectObject.active = true;
				FireEngine_DetectObject.active = true;
				PoliceCar_DetectObject.active = true;
				Excavator_DetectObject.active = false;
				RaceCar_DetectObject.active = true;

				// Activating Btn brings its four child drive buttons into the scene; they start
				// inactive.
				Btn.active = true;

				Buick_ImageTargert.active = true;
				FireEngine_ImageTargert.active = true;
				PoliceCar_ImageTargert.active = true;
				Excavator_ImageTargert.active = false;
				RaceCar_ImageTargert.active = true;

				Buick.active = false;
				FireEngine.active = false;
				PoliceCar.active = false;
				Excavator.active = true;
				RaceCar.active = false;

				// All four flags are cleared so a button held while the card changed does not keep
				// driving the excavator.
				MoveForward_Btn.MoveForward = false;
				MoveBack_Btn.MoveBack = false;
				TurnLeft_Btn.TurnLeft = false;
				TurnRight_Btn.TurnRight = false;

				CarSound1.SetActive(false);
				CarSound2.SetActive(false);
				CarSound3.SetActive(false);
				CarSound4.SetActive(false);
				CarSound5.SetActive(false);
				// 4 selects CarSound4 for the shared buttons; the five sounds stay off until a
				// button is pressed.
				CarSound.SoundNum = 4;
			}
		}
	}
}
