using System;
using UnityEngine;

[Serializable]
public class HoverSoundStop : MonoBehaviour
{
	public GameObject CarSound1;

	public GameObject CarSound2;

	public GameObject CarSound3;

	public GameObject CarSound4;

	public GameObject CarSound5;

	public HoverSoundStop()
	{
	}

	/// <summary>
	/// On exit the AudioSources are disabled rather than their objects deactivated, and all drive
	/// flags are cleared.
	/// </summary>
	public virtual void OnMouseExit()
	{
		bool enabled = false;
		MoveForward_Btn.MoveForward = enabled;
		MoveBack_Btn.MoveBack = enabled;
		TurnLeft_Btn.TurnLeft = enabled;
		TurnRight_Btn.TurnRight = enabled;
		this.CarSound1.GetComponent<AudioSource>().enabled = enabled;
		this.CarSound2.GetComponent<AudioSource>().enabled = enabled;
		this.CarSound3.GetComponent<AudioSource>().enabled = enabled;
		this.CarSound4.GetComponent<AudioSource>().enabled = enabled;
		this.CarSound5.GetComponent<AudioSource>().enabled = enabled;
	}
}
