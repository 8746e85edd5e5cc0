/*
 * Moves the shared car object by polling the static flags of MoveForward_Btn, MoveBack_Btn,
 * TurnLeft_Btn and TurnRight_Btn once per frame. Start, and any Update that finds RestPos false,
 * place the car at a fixed spawn pose. After that each held flag adds its own translation or yaw
 * plus tire spin, scaled by Time.deltaTime so that speeds are per second.
 */
using UnityEngine;

public class RaceCar_Controller : MonoBehaviour{
	public GameObject car;
	[System.NonSerialized]
	public static GameObject CarSound;
	public int Speed = 300;
	public int RollSpeed = 60;
	public GameObject tire1; 
	public GameObject tire2;
	public GameObject tire3;
	public GameObject tire4;
	public int TireSpeed1 = 540;
	public int TireSpeed2 = 540;

	[System.NonSerialized]
	public static bool RestPos;

	public void Start () {
		car.transform.position = new Vector3 ( 5308, 38, 16);
	}
	
	// Update is called once per frame
	public void Update () {
		// RestPos is static and starts false, so the first frame resets the pose; setting it back
		// to false from elsewhere runs the reset once more.
		if (RestPos == false) {
			car.transform.position = new Vector3 ( 5308, 38, 16);
			car.transform.rotation = Quaternion.Euler(0, 180, 0);
			RestPos = true;
		}

		//前進
		if (MoveForward_Btn.MoveForward == true) {
			// Moves along the car's local z. With Speed 300 at 60 fps that is 5 units per frame,
			// and holding forward and back together gives a net move of zero.
			car.transform.Translate (0 * Time.deltaTime, 0 * Time.deltaTime, Speed * Time.deltaTime);
			tire1.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
			// Tires 2 and 4 spin with the opposite sign to tires 1 and 3.
			tire2.transform.Rotate(-1*TireSpeed2*Time.deltaTime, 0, 0);
			tire3.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
			tire4.transform.Rotate(-1*TireSpeed2*Time.deltaTime, 0, 0);
		}

		//後退
		if (MoveBack_Btn.MoveBack == true) {
			car.transform.Translate (0 * Time.deltaTime, 0 * Time.deltaTime, -1*Speed * Time.deltaTime);
			tire1.transform.Rotate(-1*TireSpeed1*Time.deltaTime, 0, 0);
			tire2.transform.Rotate(TireSpeed2*Time.deltaTime, 0, 0);
			tire3.transform.Rotate(-1*TireSpeed1*Time.deltaTime, 0, 0);
			tire4.transform.Rotate(TireSpeed2*Time.deltaTime, 0, 0);
		}

		//左轉
		if (TurnLeft_Btn.TurnLeft == true) {
			// Left adds positive yaw and right adds negative yaw, both at RollSpeed degrees per
			// second.
			car.transform.Rotate(0 * Time.deltaTime, RollSpeed*Time.deltaTime, 0 * Time.deltaTime);

			// While turning, the wheels spin forward unless the car is reversing, in which case
			// the back branch has already spun them.
			if (MoveBack_Btn.MoveBack == false) {
				tire1.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
				tire2.transform.Rotate(-1*TireSpeed2*Time.deltaTime, 0, 0);
				tire3.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
				tire4.transform.Rotate(-1*TireSpeed2*Time.deltaTime, 0, 0);
			}
		}
		
		//右轉
		if (TurnRight_Btn.TurnRight == true) {
			car.transform.Rotate(0 * Time.deltaTime, -1*RollSpeed*Time.deltaTime, 0 * Time.deltaTime);

			if (MoveBack_Btn.MoveBack == false) {
				tire1.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
				tire2.transform.Rotate(-1*TireSpeed2*Time.deltaTime, 0, 0);
				tire3.transform.Rotate(TireSpeed1*Time.deltaTime, 0, 0);
				tire4.transform.Rotate(-1*TireSpeed2*Time.deltaTime, 0, 0);
			}
		}
	}
}
