using UnityEngine;
	
/// <summary>
/// Shared left-turn button: touches raycast onto an object named TurnLeft_Btn set and clear the
/// static TurnLeft flag, which RaceCar_Controller reads to yaw the car. It keeps the same press,
/// release and finger rules as MoveForward_Btn, but checks the other buttons the other way round.
/// It starts or stops the engine sound only when neither shared move button is held, because a held
/// move button already controls that sound.
/// </summary>
public class TurnLeft_Btn : MonoBehaviour {
	public GameObject CarSound1;
	public GameObject CarSound2;
	public GameObject CarSound3;
	public GameObject CarSound4;
	public GameObject CarSound5;
	
	public GameObject Excavator_TireStop;
	public GameObject Excavator_TireForward;
	public GameObject Excavator_TireBack;

	[System.NonSerialized]
	public static bool TurnLeft;
	/// <summary>
	/// Finger of the latest press on this button; a later second press overwrites it.
	/// </summary>
	private int FingerId;

	public void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			//按下時
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				if(Physics.Raycast(RayTouch, out hit)) {
					if (hit.transform.name == "TurnLeft_Btn"){
						TurnLeft = true;
						FingerId = Input.GetTouch(i).fingerId;
						// CarSound.SoundNum picks one of the five sound objects, and a value
						// outside 1 to 5 starts none.
						if (MoveForward_Btn.MoveForward == false && MoveBack_Btn.MoveBack == false) {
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
				if((Physics.Raycast(RayTouch, out hit) && hit.transform.name == "TurnLeft_Btn") || (TurnLeft && Input.GetTouch(i).fingerId == FingerId)) {
					TurnLeft = false;
					// The sound stops only if no move is held, so releasing the turn while driving
					// forward keeps it playing.
					if (MoveForward_Btn.MoveForward == false && MoveBack_Btn.MoveBack == false) {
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

						// Resets the excavator tires to the stopped model only when BtnNum is 3,
						// and only inside the no-move branch.
						if (ExcavatorWheel.BtnNum == 3) {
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
