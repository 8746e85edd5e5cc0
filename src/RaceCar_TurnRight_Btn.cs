using UnityEngine;

/// <summary>
/// Mirrors RaceCar_TurnLeft_Btn for a right turn, keyed to RaceCar_TurnRight_Btn and the static
/// TurnRight flag. The mirroring comes only from RollSpeed being negative. The press, release and
/// finger tracking, the sound rules and the tire spin are the same, and both scripts share
/// RaceCar_CarSound_Active.BtnState with the two move buttons.
/// </summary>
public class RaceCar_TurnRight_Btn : MonoBehaviour {
	public GameObject car;
	public GameObject CarSound;
	public int RollSpeed = -100;

	public GameObject tire1;
	public GameObject tire2;
	public GameObject tire3;
	public GameObject tire4;
	public int TireSpeed1 = -360;
	public int TireSpeed2 = 360;

	[System.NonSerialized]
	public static bool TurnRight;
	/// <summary>
	/// Finger that pressed last, so that finger clears TurnRight wherever it lifts.
	/// </summary>
	private int FingerId;

	public void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			//按下時
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				if(Physics.Raycast(RayTouch, out hit)) {
					if (hit.transform.name == "RaceCar_TurnRight_Btn"){
						if (RaceCar_MoveForward_Btn.MoveForward == false && RaceCar_MoveBack_Btn.MoveBack == false) {
							this.CarSound.GetComponent<AudioSource>().enabled=true;
						}
						RaceCar_CarSound_Active.BtnState = true;
						TurnRight = true;
						FingerId = Input.GetTouch(i).fingerId;
					}
				}
			} 
			//鬆開時
			else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				// The finger that pressed the button releases it wherever it lifts.
				if((Physics.Raycast(RayTouch, out hit) && hit.transform.name == "RaceCar_TurnRight_Btn") || (TurnRight && Input.GetTouch(i).fingerId == FingerId)) {
					if (RaceCar_MoveForward_Btn.MoveForward == false && RaceCar_MoveBack_Btn.MoveBack == false) {
						// The engine source is disabled only if neither move button is still held,
						// so releasing the turn while driving keeps the engine sound.
						this.CarSound.GetComponent<AudioSource>().enabled=false;
					}
					// BtnState falls to false, re-enabling the background source, only when this
					// was the last race car button held.
					RaceCar_CarSound_Active.BtnState = RaceCar_MoveForward_Btn.MoveForward || RaceCar_MoveBack_Btn.MoveBack || RaceCar_TurnLeft_Btn.TurnLeft;
					TurnRight = false;
				}
			}
		}
		//右轉
		if (TurnRight == true) {
			// RollSpeed -100 yaws the car at 100 degrees per second, opposite to the left button.
			car.transform.Rotate(0 * Time.deltaTime, RollSpeed*Time.deltaTime, 0 * Time.deltaTime);

			// As in the left turn, tire spin is skipped while reversing so the back button's spin
			// stands.
			if (RaceCar_MoveBack_Btn.MoveBack == false) {
				tire1.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
				tire2.transform.Rotate(TireSpeed2*Time.deltaTime, 0, 0);
				tire3.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
				tire4.transform.Rotate(TireSpeed2*Time.deltaTime, 0, 0);
			}
		}
	}

	public void PlaySound () {

	}
}
