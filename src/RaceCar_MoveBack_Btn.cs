using UnityEngine;

/// <summary>
/// Drives the race car backward while its own button is held, separately from the shared buttons.
/// Touches raycast onto an object named RaceCar_MoveBack_Btn set the static MoveBack flag, and the
/// same Update then translates the car and spins its tires while the flag is set. It also feeds
/// RaceCar_CarSound_Active.BtnState, which disables the background sound source while any race car
/// button is held.
/// </summary>
public class RaceCar_MoveBack_Btn : MonoBehaviour {
	public GameObject car;
	public GameObject CarSound;
	public int Speed = -350;

	public GameObject tire1;
	public GameObject tire2;
	public GameObject tire3;
	public GameObject tire4;
	public int TireSpeed1 = 360;
	public int TireSpeed2 = -360;

	[System.NonSerialized]
	public static bool MoveBack;
	private int FingerId;

	public void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			//按下時
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				if(Physics.Raycast(RayTouch, out hit)) {
					if (hit.transform.name == "RaceCar_MoveBack_Btn"){
						if (RaceCar_TurnLeft_Btn.TurnLeft == false && RaceCar_TurnRight_Btn.TurnRight == false) {
							// The engine source is enabled only if no race car turn is held,
							// because a held turn has already enabled it.
							this.CarSound.GetComponent<AudioSource>().enabled=true;
						}
						RaceCar_CarSound_Active.BtnState = true;
						MoveBack = true;
						FingerId = Input.GetTouch(i).fingerId;
					}
				}
			}
			//鬆開時
			if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
				Ray RayTouch = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				// The finger that pressed the button releases it wherever it lifts.
				if((Physics.Raycast(RayTouch, out hit) && hit.transform.name == "RaceCar_MoveBack_Btn") || (MoveBack && Input.GetTouch(i).fingerId == FingerId)) {
					if (RaceCar_TurnLeft_Btn.TurnLeft == false && RaceCar_TurnRight_Btn.TurnRight == false) {
						this.CarSound.GetComponent<AudioSource>().enabled=false;
					}
					// BtnState is recomputed from the other three buttons instead of being
					// cleared, so the background stays off while forward, for example, is still
					// held.
					RaceCar_CarSound_Active.BtnState = RaceCar_MoveForward_Btn.MoveForward || RaceCar_TurnLeft_Btn.TurnLeft || RaceCar_TurnRight_Btn.TurnRight;
					MoveBack = false;
				}
			}
		}

		//後退
		if (MoveBack == true) {
			// Speed is negative, so a translate along positive z moves the car backward: -350
			// times 0.02 s is 7 units back per frame.
			car.transform.Translate (0 * Time.deltaTime, 0 * Time.deltaTime, Speed * Time.deltaTime);
			// These tire signs are the reverse of the forward button's -360 and 360.
			tire1.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
			tire2.transform.Rotate(TireSpeed2*Time.deltaTime, 0, 0);
			tire3.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
			tire4.transform.Rotate(TireSpeed2*Time.deltaTime, 0, 0);
		}
	}

	public void PlaySound () {

	}
}
