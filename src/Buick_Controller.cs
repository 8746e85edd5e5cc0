/*
 * Drives a car from four static button flags, moving it along local Z, turning it about Y and
 * spinning four tires to match. A static RestPos flag, cleared when the car appears, makes the
 * next Update snap the car to its start pose and then set the flag again.
 */
using UnityEngine;

[System.Serializable]
public class Buick_Controller : MonoBehaviour
{
	// 控制 汽車的移動和 四輪 和 四尾燈 的旋轉
	public GameObject car;
	[System.NonSerialized]
		static public GameObject CarSound;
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
		
	// Use this for initialization
	public void Start () {
		// Same start pose as the RestPos reset in Update; change both together.
		car.transform.position = new Vector3 (1480,60,50);
		
	}
	
	// Update is called once per frame
		public void Update () {
		
		
	// 當汽車出現時，所有的座標值歸零
		
		if(RestPos == false)
		{
			// Setting RestPos back to true straight after the snap lets the car move freely on
			// later frames.
			car.transform.position = new Vector3 (1480,60,50);
			 car.transform.rotation = Quaternion.Euler(0, 0, 0);
			RestPos = true;
		}
		
		// 前進
		
		// ***** 向前移動 *****  
		if(MoveForward_Btn.MoveForward == true )
		
		{		
			// Forward is local -Z: at Speed 300 and 60 fps (deltaTime about 0.0167) that is about
			// 5 units per frame, and tires turn 540 degrees a second, 1.5 turns.
			car.transform.Translate(0 * Time.deltaTime,0 * Time.deltaTime, -1 * Speed * Time.deltaTime);
			tire1.transform.Rotate(-1 * TireSpeed1 * Time.deltaTime,0* Time.deltaTime,0);
			tire2.transform.Rotate(-1 * TireSpeed2 * Time.deltaTime,0* Time.deltaTime,0);
			tire3.transform.Rotate(-1 * TireSpeed1 * Time.deltaTime,0* Time.deltaTime,0);
			tire4.transform.Rotate(-1 * TireSpeed2 * Time.deltaTime,0* Time.deltaTime,0);		
		}
		
		// ***** 向後移動 ***** 
		if(MoveBack_Btn.MoveBack == true )
		
		{
			// Reverse mirrors forward with equal speeds, so holding both buttons cancels movement
			// and tire spin.
			car.transform.Translate(0 * Time.deltaTime,0 * Time.deltaTime,Speed * Time.deltaTime);
			tire1.transform.Rotate(TireSpeed1  * Time.deltaTime,0* Time.deltaTime,0);
			tire2.transform.Rotate(TireSpeed2 * Time.deltaTime,0* Time.deltaTime,0);
			tire3.transform.Rotate(TireSpeed1 * Time.deltaTime,0* Time.deltaTime,0);
			tire4.transform.Rotate(TireSpeed2 * Time.deltaTime,0* Time.deltaTime,0);
			
		}	

		// ***** 向左旋轉 ***** 
		if(TurnLeft_Btn.TurnLeft == true )
		
		{
			
			// Left turns RollSpeed degrees a second about local Y, 60 by default; right uses the
			// opposite sign.
			car.transform.Rotate(0 * Time.deltaTime,RollSpeed * Time.deltaTime, 0 * Time.deltaTime);
			
			// Tires spin forward while turning unless reversing, since the reverse block already
			// spun them backward this frame.
			if(MoveBack_Btn.MoveBack == false)
			{
			tire1.transform.Rotate(-1 * TireSpeed1 * Time.deltaTime,0* Time.deltaTime,0);
			tire2.transform.Rotate(-1 * TireSpeed2 * Time.deltaTime,0* Time.deltaTime,0);
			tire3.transform.Rotate(-1 * TireSpeed1 * Time.deltaTime,0* Time.deltaTime,0);
			tire4.transform.Rotate(-1 * TireSpeed2 * Time.deltaTime,0* Time.deltaTime,0);	
				
			}
		}
		
		
		// ***** 向右旋轉 ***** 
		if(TurnRight_Btn.TurnRight == true )
		
		{	
			car.transform.Rotate(0 * Time.deltaTime, -1 * RollSpeed * Time.deltaTime, 0 * Time.deltaTime);
			if(MoveBack_Btn.MoveBack == false)
			{

			tire1.transform.Rotate(-1 * TireSpeed1 * Time.deltaTime,0 * Time.deltaTime,0);
			tire2.transform.Rotate(-1 * TireSpeed2 * Time.deltaTime,0 * Time.deltaTime,0);
			tire3.transform.Rotate(-1 * TireSpeed1 * Time.deltaTime,0 * Time.deltaTime,0);
			tire4.transform.Rotate(-1 * TireSpeed2 * Time.deltaTime,0 * Time.deltaTime,0);	
			}
		}
		

	}
	}
