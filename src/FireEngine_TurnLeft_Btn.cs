/*
 * Yaws the fire engine left about its local y axis and spins its six tires while a touch that
 * began on the left-turn button is held. It uses the forward button's raycast and finger-id touch
 * handling. Engine audio is switched only when neither the forward nor the reverse flag is set. On
 * release it recomputes the shared BtnState from the other drive flags. Nothing here resets
 * TurnLeft at start, so the flag clears only on a release.
 */
using System;
using UnityEngine;

[Serializable]
public class FireEngine_TurnLeft_Btn : MonoBehaviour
{
	public GameObject car;

	public GameObject CarSound;

	/// <summary>
	/// Degrees per second about local y; the default 80 at 60 fps turns the car about 1.33 degrees
	/// per frame.
	/// </summary>
	public int RollSpeed;

	public GameObject tire1;

	public GameObject tire2;

	public GameObject tire3;

	public GameObject tire4;

	public GameObject tire5;

	public GameObject tire6;

	public int TireSpeed1;

	public int TireSpeed2;

	[NonSerialized]
	public static bool TurnLeft;

	/// <summary>
	/// Stored on press and compared on release, but only while TurnLeft is true.
	/// </summary>
	private int FingerId;

	public FireEngine_TurnLeft_Btn()
	{
		this.RollSpeed = 80;
		this.TireSpeed1 = -360;
		this.TireSpeed2 = 360;
	}

	static FireEngine_TurnLeft_Btn()
	{
	}

	/// <summary>
	/// Same touch handling as the forward button, driving TurnLeft; it holds from a press on
	/// "FireEngine_TurnLeft_Btn" until that finger lifts.
	/// </summary>
	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit raycastHit = default(RaycastHit);
				if (Physics.Raycast(ray, out raycastHit) && raycastHit.transform.name == "FireEngine_TurnLeft_Btn")
				{
					// While forward or reverse is held, that button owns the engine sound, so a
					// turn started then leaves the sound as that button set it.
					if (!FireEngine_MoveForward_Btn.MoveForward && !FireEngine_MoveBack_Btn.MoveBack)
					{
						this.CarSound.GetComponent<AudioSource>().enabled = true;
					}
					FireEngine_CarSound_Active.BtnState = true;
					FireEngine_TurnLeft_Btn.TurnLeft = true;
					this.FingerId = Input.GetTouch(i).fingerId;
				}
			}
			else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
			{
				Ray ray2 = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit raycastHit2 = default(RaycastHit);
				if ((Physics.Raycast(ray2, out raycastHit2) && raycastHit2.transform.name == "FireEngine_TurnLeft_Btn") || (FireEngine_TurnLeft_Btn.TurnLeft && Input.GetTouch(i).fingerId == this.FingerId))
				{
					if (!FireEngine_MoveForward_Btn.MoveForward && !FireEngine_MoveBack_Btn.MoveBack)
					{
						this.CarSound.GetComponent<AudioSource>().enabled = false;
					}
					// While forward is still held this stays true; BtnState becomes false only
					// when all four drive flags are false.
					FireEngine_CarSound_Active.BtnState = FireEngine_MoveForward_Btn.MoveForward || FireEngine_MoveBack_Btn.MoveBack || FireEngine_TurnRight_Btn.TurnRight;
					FireEngine_TurnLeft_Btn.TurnLeft = false;
				}
			}
		}
		if (FireEngine_TurnLeft_Btn.TurnLeft)
		{
			this.car.transform.Rotate(0 * Time.deltaTime, this.RollSpeed * Time.deltaTime, 0 * Time.deltaTime);
			// During a turn the tires keep rolling at the same rates as when driving forward.
			this.tire1.transform.Rotate(this.TireSpeed1 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire2.transform.Rotate(this.TireSpeed2 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire3.transform.Rotate(this.TireSpeed1 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire4.transform.Rotate(this.TireSpeed2 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire5.transform.Rotate(this.TireSpeed1 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			this.tire6.transform.Rotate(this.TireSpeed2 * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
		}
	}

	public virtual void PlaySound()
	{
	}
}
