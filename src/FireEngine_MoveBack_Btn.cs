/*
 * A reverse button for the fire engine alone, separate from the shared MoveBack_Btn. It keeps its
 * own static MoveBack flag and moves the car and its six tires itself instead of leaving that to a
 * controller. Pressing it may start the CarSound object's AudioSource, and it raises
 * FireEngine_CarSound_Active.BtnState, which disables the background sound source until no
 * fire-engine drive button is held.
 */
using System;
using UnityEngine;

[Serializable]
public class FireEngine_MoveBack_Btn : MonoBehaviour
{
	public GameObject car;

	public GameObject CarSound;

	public GameObject tire1;

	public GameObject tire2;

	public GameObject tire3;

	public GameObject tire4;

	public GameObject tire5;

	public GameObject tire6;

	public int Speed;

	public int TireSpeed1;

	public int TireSpeed2;

	[NonSerialized]
	public static bool MoveBack;

	/// <summary>
	/// The finger that pressed the button, so that finger lifting anywhere ends the drive.
	/// </summary>
	private int FingerId;

	/// <summary>
	/// Odd and even tires get opposite speeds, +360 and -360 degrees per second.
	/// </summary>
	public FireEngine_MoveBack_Btn()
	{
		this.Speed = 300;
		this.TireSpeed1 = 360;
		this.TireSpeed2 = -360;
	}

	public virtual void Start()
	{
		FireEngine_MoveBack_Btn.MoveBack = false;
	}

	/// <summary>
	/// Mirror of the forward button: a press on "FireEngine_MoveBack_Btn" sets MoveBack and drives
	/// the fire engine backwards, a release on it, or the pressing finger lifting anywhere, clears MoveBack.
	/// </summary>
	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit raycastHit = default(RaycastHit);
				if (Physics.Raycast(ray, out raycastHit) && raycastHit.transform.name == "FireEngine_MoveBack_Btn")
				{
					// The engine sound starts only when neither fire-engine turn button is held.
					if (!FireEngine_TurnLeft_Btn.TurnLeft && !FireEngine_TurnRight_Btn.TurnRight)
					{
						this.CarSound.GetComponent<AudioSource>().enabled = true;
					}
					FireEngine_CarSound_Active.BtnState = true;
					FireEngine_MoveBack_Btn.MoveBack = true;
					this.FingerId = Input.GetTouch(i).fingerId;
				}
			}
			else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
			{
				Ray ray2 = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit raycastHit2 = default(RaycastHit);
				if ((Physics.Raycast(ray2, out raycastHit2) && raycastHit2.transform.name == "FireEngine_MoveBack_Btn") || (FireEngine_MoveBack_Btn.MoveBack && Input.GetTouch(i).fingerId == this.FingerId))
				{
					if (!FireEngine_TurnLeft_Btn.TurnLeft && !FireEngine_TurnRight_Btn.TurnRight)
					{
						this.CarSound.GetComponent<AudioSource>().enabled = false;
					}
					// BtnState stays raised while any other fire-engine drive flag is set; for
					// example, releasing this button while forward is held leaves it true.
					FireEngine_CarSound_Active.BtnState = FireEngine_MoveForward_Btn.MoveForward || FireEngine_TurnLeft_Btn.TurnLeft || FireEngine_TurnRight_Btn.TurnRight;
					FireEngine_MoveBack_Btn.MoveBack = false;
				}
			}
		}
		// With a frame of 1/60 s, the car moves 300/60 = 5 units along local +Z, odd tires turn 6
		// degrees about X and even tires turn -6.
		if (FireEngine_MoveBack_Btn.MoveBack)
		{
			this.car.transform.Translate(0 * Time.deltaTime, 0 * Time.deltaTime, this.Speed * Time.deltaTime);
			this.tire1.transform.Rotate(this.TireSpeed1 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire2.transform.Rotate(this.TireSpeed2 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire3.transform.Rotate(this.TireSpeed1 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire4.transform.Rotate(this.TireSpeed2 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire5.transform.Rotate(this.TireSpeed1 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire6.transform.Rotate(this.TireSpeed2 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
		}
	}
}
