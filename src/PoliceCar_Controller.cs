using UnityEngine;

/// <summary>
/// Drives the police car and spins its four tires from the shared button flags.
/// </summary>
[System.Serializable]
public class PoliceCar_Controller : MonoBehaviour
{
	public GameObject car;
	public int Speed = 300;
	public int RollSpeed = 60;
	
	public GameObject tire1;
	public GameObject tire2;
	public GameObject tire3;
	public GameObject tire4;

	public int TireSpeed1 = 540;
	public int TireSpeed2 = 540;
	
	[System.NonSerialized]
		static public bool RestPos;

	private Vector3 StartPos;
	private Quaternion StartRot;
		
	public void Start () {
		// No scene gives the start pose, so the pose the car has at Start is the one a cleared
		// RestPos sends it back to.
		StartPos = car.transform.position;
		StartRot = car.transform.rotation;
	}
	
	// Update is called once per frame
		public void Update () {
		
		if(RestPos == false)
		{
			car.transform.position = StartPos;
			car.transform.rotation = StartRot;
			RestPos = true;
		}
		
		// Forward is local -Z at Speed units per second, back is +Z.
		if(MoveForward_Btn.MoveForward == true )
		{
			car.transform.Translate(0, 0, -1 * Speed * Time.deltaTime);
			Spin(-1);
		}
		
		if(MoveBack_Btn.MoveBack == true )
		{
			car.transform.Translate(0, 0, Speed * Time.deltaTime);
			Spin(1);
		}
		
		// Left is positive yaw at RollSpeed degrees per second, right is negative.
		if(TurnLeft_Btn.TurnLeft == true )
		{
			car.transform.Rotate(0, RollSpeed * Time.deltaTime, 0);
			if(MoveBack_Btn.MoveBack == false) Spin(-1);
		}
		
		if(TurnRight_Btn.TurnRight == true )
		{
			car.transform.Rotate(0, -1 * RollSpeed * Time.deltaTime, 0);
			if(MoveBack_Btn.MoveBack == false) Spin(-1);
		}
	}
	
	// Tires 1, 3 turn at TireSpeed1 and 2, 4 at TireSpeed2; direction -1 rolls them forward.
	private void Spin (int direction) {
		tire1.transform.Rotate(direction * TireSpeed1 * Time.deltaTime, 0, 0);
		tire2.transform.Rotate(direction * TireSpeed2 * Time.deltaTime, 0, 0);
		tire3.transform.Rotate(direction * TireSpeed1 * Time.deltaTime, 0, 0);
		tire4.transform.Rotate(direction * TireSpeed2 * Time.deltaTime, 0, 0);
	}
}
