/*
 * Drives the fire engine forward along its local z axis and rolls its six tires while a touch that
 * began on the forward button is held. Each frame it raycasts every touch start and end from the
 * main camera and keeps the pressing finger's id. It sets and clears the static MoveForward flag,
 * which the turn buttons read before switching engine audio. It also writes the shared
 * FireEngine_CarSound_Active.BtnState. Start clears MoveForward so the engine begins stopped.
 */
using System;
using UnityEngine;

[Serializable]
public class FireEngine_MoveForward_Btn : MonoBehaviour
{
	public GameObject car;

	public GameObject CarSound;

	public GameObject tire1;

	public GameObject tire2;

	public GameObject tire3;

	public GameObject tire4;

	public GameObject tire5;

	public GameObject tire6;

	/// <summary>
	/// Units per second along local z; at 60 fps the default -300 shifts the car by about -5 units
	/// each frame.
	/// </summary>
	public int Speed;

	public int TireSpeed1;

	public int TireSpeed2;

	[NonSerialized]
	public static bool MoveForward;

	/// <summary>
	/// Only meaningful while MoveForward is true; the release test checks the flag first, so an old
	/// id left here has no effect.
	/// </summary>
	private int FingerId;

	public FireEngine_MoveForward_Btn()
	{
		this.Speed = -300;
		this.TireSpeed1 = -360;
		this.TireSpeed2 = 360;
	}

	static FireEngine_MoveForward_Btn()
	{
	}

	public virtual void Start()
	{
		FireEngine_MoveForward_Btn.MoveForward = false;
	}

	/// <summary>
	/// Polls every touch each frame; a press on an object named exactly "FireEngine_MoveForward_Btn"
	/// sets MoveForward, and a release on it, or the pressing finger lifting anywhere, sets it back.
	/// </summary>
	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit raycastHit = default(RaycastHit);
				if (Physics.Raycast(ray, out raycastHit) && raycastHit.transform.name == "FireEngine_MoveForward_Btn")
				{
					// Engine audio is switched only when no turn flag is set, so pressing forward
					// during a turn leaves the sound as the turn button set it.
					if (!FireEngine_TurnLeft_Btn.TurnLeft && !FireEngine_TurnRight_Btn.TurnRight)
					{
						this.CarSound.GetComponent<AudioSource>().enabled = true;
					}
					// BtnState is shared with the other buttons; a release leaves it set while another
					// is held.
					FireEngine_CarSound_Active.BtnState = true;
					FireEngine_MoveForward_Btn.MoveForward = true;
					this.FingerId = Input.GetTouch(i).fingerId;
				}
			}
			else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
			{
				Ray ray2 = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit raycastHit2 = default(RaycastHit);
				if ((Physics.Raycast(ray2, out raycastHit2) && raycastHit2.transform.name == "FireEngine_MoveForward_Btn") || (FireEngine_MoveForward_Btn.MoveForward && Input.GetTouch(i).fingerId == this.FingerId))
				{
					if (!FireEngine_TurnLeft_Btn.TurnLeft && !FireEngine_TurnRight_Btn.TurnRight)
					{
						this.CarSound.GetComponent<AudioSource>().enabled = false;
					}
					FireEngine_CarSound_Active.BtnState = FireEngine_MoveBack_Btn.MoveBack || FireEngine_TurnLeft_Btn.TurnLeft || FireEngine_TurnRight_Btn.TurnRight;
					FireEngine_MoveForward_Btn.MoveForward = false;
				}
			}
		}
		if (FireEngine_MoveForward_Btn.MoveForward)
		{
			this.car.transform.Translate(0 * Time.deltaTime, 0 * Time.deltaTime, this.Speed * Time.deltaTime);
			// Odd-numbered tires get TireSpeed1 and even ones TireSpeed2, which have opposite
			// signs; at 360 degrees per second each tire makes one full turn per second about
			// local x.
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
