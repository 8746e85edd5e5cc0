/*
 * Besides setting the flag, a press turns on the engine sound that CarSound.SoundNum picks and a
 * release turns it off, each only when no turn button is held. The car is moved by the controllers
 * that read the static MoveBack. On release the excavator's stopped tracks come back if reverse
 * was its last recorded button.
 */
using UnityEngine;

/// <summary>
/// Handles the shared reverse button by raycasting each touch; a press on the object named
/// "MoveBack_Btn" sets MoveBack, and a release on it, or the pressing finger lifting anywhere, clears it.
/// </summary>
public class MoveBack_Btn : MonoBehaviour {
	public GameObject CarSound1;
	public GameObject CarSound2;
	public GameObject CarSound3;
	public GameObject CarSound4;
	public GameObject CarSound5;
	
	public GameObject Excavator_TireStop;
	public GameObject Excavator_TireForward;
	public GameObject Excavator_TireBack;

	[System.NonSerialized]
	public static bool MoveBack;
	/// <summary>
	/// Compared only while MoveBack is set, so the value left from an earlier press is not used.
	/// </summary>
	private int FingerId;

	public void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			//按下時
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				if(Physics.Raycast(RayTouch, out hit)) {
					if (hit.transform.name == "MoveBack_Btn"){
						MoveBack = true;
						FingerId = Input.GetTouch(i).fingerId;
						// SoundNum 0, before any card is seen, turns on no sound.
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
				if((Physics.Raycast(RayTouch, out hit) && hit.transform.name == "MoveBack_Btn") || (MoveBack && Input.GetTouch(i).fingerId == FingerId)) {
					MoveBack = false;
					// With a turn button still held, the sound and the excavator's tracks are left
					// as they are; for example, releasing back while left is held keeps the sound
					// on, and ExcavatorWheel then records 3 and shows the forward tracks.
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

						// BtnNum 2 means ExcavatorWheel last recorded reverse; the stopped track
						// then replaces both moving ones.
						if (ExcavatorWheel.BtnNum == 2) {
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
