using UnityEngine;

/// <summary>
/// Turns the race car left while its own button is held, using the same touch handling as the race
/// car move buttons. A press raycast onto RaceCar_TurnLeft_Btn sets TurnLeft and records the
/// finger, and a release clears it. While the flag is set, the car yaws at RollSpeed degrees per
/// second and the tires spin forward unless the car is reversing.
/// </summary>
public class RaceCar_TurnLeft_Btn : MonoBehaviour {
	public GameObject car;
	public GameObject CarSound;
	public int RollSpeed = 100;

	public GameObject tire1;
	public GameObject tire2;
	public GameObject tire3;
	public GameObject tire4;
	public int TireSpeed1 = -360;
	public int TireSpeed2 = 360;

	[System.NonSerialized]
	public static bool TurnLeft;
	private int FingerId;

	public void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			//按下時
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				if(Physics.Raycast(RayTouch, out hit)) {
					if (hit.transform.name == "RaceCar_TurnLeft_Btn"){
						// The engine source is enabled only when neither move button is held,
						// since a held move button has already enabled it.
						if (RaceCar_MoveForward_Btn.MoveForward == false && RaceCar_MoveBack_Btn.MoveBack == false) {
							this.CarSound.GetComponent<AudioSource>().enabled=true;
						}
						RaceCar_CarSound_Active.BtnState = true;
						TurnLeft = true;
						FingerId = Input.GetTouch(i).fingerId;
					}
				}
			} 
			//鬆開時
			else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				// The finger that pressed the button releases it wherever it lifts.
				if((Physics.Raycast(RayTouch, out hit) && hit.transform.name == "RaceCar_TurnLeft_Btn") || (TurnLeft && Input.GetTouch(i).fingerId == FingerId)) {
					if (RaceCar_MoveForward_Btn.MoveForward == false && RaceCar_MoveBack_Btn.MoveBack == false) {
						this.CarSound.GetComponent<AudioSource>().enabled=false;
					}
					// OR of the other three race car flags, so the background source comes back
					// only when no race car button remains held.
					RaceCar_CarSound_Active.BtnState = RaceCar_MoveForward_Btn.MoveForward || RaceCar_MoveBack_Btn.MoveBack || RaceCar_TurnRight_Btn.TurnRight;
					TurnLeft = false;
				}
			}
		}
		//左轉
		if (TurnLeft == true) {
			// RollSpeed 100 gives 50 degrees after half a second of holding; if the right button
			// is held too, its -100 cancels the yaw.
			car.transform.Rotate(0 * Time.deltaTime, RollSpeed*Time.deltaTime, 0 * Time.deltaTime);

			// While reversing, the back button's opposite tire spin is left as it is rather than
			// being countered here.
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
