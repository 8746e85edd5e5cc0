using UnityEngine;

/// <summary>
/// Drives the excavator from the shared button flags; its tracks are ExcavatorWheel's.
/// </summary>
[System.Serializable]
public class Excavator_Controller : MonoBehaviour
{
	public GameObject car;
	public int Speed = 300;
	public int RollSpeed = 60;
	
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
		}
		
		if(MoveBack_Btn.MoveBack == true )
		{
			car.transform.Translate(0, 0, Speed * Time.deltaTime);
		}
		
		// Left is positive yaw at RollSpeed degrees per second, right is negative.
		if(TurnLeft_Btn.TurnLeft == true )
		{
			car.transform.Rotate(0, RollSpeed * Time.deltaTime, 0);
		}
		
		if(TurnRight_Btn.TurnRight == true )
		{
			car.transform.Rotate(0, -1 * RollSpeed * Time.deltaTime, 0);
		}
	}
}
