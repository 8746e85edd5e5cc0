using UnityEngine;

/// <summary>
/// Drives the race car forward while its own button is held. Each Update first handles touches: a
/// began touch raycast onto RaceCar_MoveForward_Btn sets MoveForward, and an ended or canceled one
/// clears it. The car then moves in the same frame if the flag is set. Engine sound and
/// RaceCar_CarSound_Active.BtnState are kept in step with the other three race car buttons through
/// their static flags.
/// </summary>
public class RaceCar_MoveForward_Btn : MonoBehaviour {
	public GameObject car;
	public GameObject CarSound;
	public GameObject tire1;
	public GameObject tire2;
	public GameObject tire3;
	public GameObject tire4;
	public int Speed = 350;
	public int TireSpeed1 = -360;
	public int TireSpeed2 = 360;

	[System.NonSerialized]
	public static bool MoveForward;
	private int FingerId;

	public void Start () {
		// MoveForward is static and keeps its value for the rest of the session, so each Start
		// clears it.
		MoveForward = false;
	}

	public void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			//按下時
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				if(Physics.Raycast(RayTouch, out hit)) {
					if (hit.transform.name == "RaceCar_MoveForward_Btn"){
						if (RaceCar_TurnLeft_Btn.TurnLeft == false && RaceCar_TurnRight_Btn.TurnRight == false) {
							this.CarSound.GetComponent<AudioSource>().enabled=true;
						}
						RaceCar_CarSound_Active.BtnState = true;
						MoveForward = true;
						// Only this finger can clear the flag by lifting off the button; any
						// finger can clear it by lifting over the button.
						FingerId = Input.GetTouch(i).fingerId;
					}
				}
			} 
			//鬆開時
			else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				// The finger that pressed the button releases it wherever it lifts.
				if((Physics.Raycast(RayTouch, out hit) && hit.transform.name == "RaceCar_MoveForward_Btn") || (MoveForward && Input.GetTouch(i).fingerId == FingerId)) {
					if (RaceCar_TurnLeft_Btn.TurnLeft == false && RaceCar_TurnRight_Btn.TurnRight == false) {
						this.CarSound.GetComponent<AudioSource>().enabled=false;
					}
					// BtnState stays true while back or a turn is still held; for example,
					// releasing forward during a left turn keeps the background source disabled.
					RaceCar_CarSound_Active.BtnState = RaceCar_MoveBack_Btn.MoveBack || RaceCar_TurnLeft_Btn.TurnLeft || RaceCar_TurnRight_Btn.TurnRight;
					MoveForward = false;
				}
			}
		}
		//前進
		if (MoveForward == true) {
			car.transform.Translate (0 * Time.deltaTime, 0 * Time.deltaTime, Speed * Time.deltaTime);
			// These tire speeds match the turn buttons', so forward plus a turn spins the tires at
			// 720 degrees per second.
			tire1.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
			tire2.transform.Rotate(TireSpeed2*Time.deltaTime, 0, 0);
			tire3.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
			tire4.transform.Rotate(TireSpeed2*Time.deltaTime, 0, 0);
		}
	}

	public void PlaySound () {

	}
}
