/*
 * Turns touches into the shared static MoveForward flag, which RaceCar_Controller reads each frame
 * to drive the car forward and RaceCar_Detect clears when the race car is detected. Each Update
 * scans every touch. A began touch that raycasts onto the button sets the flag, remembers its
 * finger and may start one engine sound. An ended or canceled touch clears the flag, may stop that
 * sound and may reset the excavator tire models.
 */
using UnityEngine;

/// <summary>
/// Handles the shared forward button by raycasting each touch; a press on the object named
/// "MoveForward_Btn" sets MoveForward, and a release on it, or the pressing finger lifting anywhere, clears it.
/// </summary>
public class MoveForward_Btn : MonoBehaviour {
	public GameObject CarSound1;
	public GameObject CarSound2;
	public GameObject CarSound3;
	public GameObject CarSound4;
	public GameObject CarSound5;
	
	public GameObject Excavator_TireStop;
	public GameObject Excavator_TireForward;
	public GameObject Excavator_TireBack;

	[System.NonSerialized]
	public static bool MoveForward;
	/// <summary>
	/// Finger of the most recent press on this button. If a second finger also presses it, this
	/// takes the second finger's id, and the first finger then clears the flag only by lifting over
	/// the button.
	/// </summary>
	private int FingerId;

	public void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			//按下時
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				if(Physics.Raycast(RayTouch, out hit)) {
					if (hit.transform.name == "MoveForward_Btn"){
						MoveForward = true;
						FingerId = Input.GetTouch(i).fingerId;
						// A held turn button has already started the sound, so the sound starts
						// here only when no turn is held. CarSound.SoundNum from 1 to 5 picks one
						// of the five sound objects, and any other value starts none.
						if (TurnLeft_Btn.TurnLeft == false && TurnRight_Btn.TurnRight == false) {
							if (CarSound.SoundNum == 1) {
								this.CarSound1.SetActive(true);
							} else if (CarSound.SoundNum == 2) {
								this.CarSound2.SetActive(true);
							} else if (CarSound.SoundNum == 3) {
								this.CarSound3.SetActive(true);
							} else if (CarSound.SoundNum == 4) {
								this.CarSound4.SetActive(true);
							} else if (CarSound.SoundNum == 5) {
								this.CarSound5.SetActive(true);
							}
						}
						
					}
				}
			}
			//鬆開時
			if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				// The finger that pressed the button releases it wherever it lifts.
				if((Physics.Raycast(RayTouch, out hit) && hit.transform.name == "MoveForward_Btn") || (MoveForward && Input.GetTouch(i).fingerId == FingerId)) {
					MoveForward = false;
					// The sound stops only if no turn is held, so releasing forward while still
					// turning keeps it playing.
					if (TurnLeft_Btn.TurnLeft == false && TurnRight_Btn.TurnRight == false) {
						if (CarSound.SoundNum == 1) {
							this.CarSound1.SetActive(false);
						} else if (CarSound.SoundNum == 2) {
							this.CarSound2.SetActive(false);
						} else if (CarSound.SoundNum == 3) {
							this.CarSound3.SetActive(false);
						} else if (CarSound.SoundNum == 4) {
							this.CarSound4.SetActive(false);
						} else if (CarSound.SoundNum == 5) {
							this.CarSound5.SetActive(false);
						}

						// With ExcavatorWheel.BtnNum at 1, show the stopped tire model and hide
						// the moving ones; this runs only inside the no-turn branch.
						if (ExcavatorWheel.BtnNum == 1) {
							Excavator_TireStop.active = true;
							Excavator_TireForward.active = false;
							Excavator_TireBack.active = false;
						}
					}
				}
			}
		}
	}
}
