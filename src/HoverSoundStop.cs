/*
 * When the pointer leaves this object's collider, clears the four static drive flags and disables
 * the AudioSource on each of the five car-sound objects.
 */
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

	public virtual void OnMouseExit()
	{
		MoveForward_Btn.MoveForward = false;
		MoveBack_Btn.MoveBack = false;
		TurnLeft_Btn.TurnLeft = false;
		TurnRight_Btn.TurnRight = false;
		// Only the AudioSource components are disabled; the objects themselves stay active.
		this.CarSound1.GetComponent<AudioSource>().enabled = false;
		this.CarSound2.GetComponent<AudioSource>().enabled = false;
		this.CarSound3.GetComponent<AudioSource>().enabled = false;
		this.CarSound4.GetComponent<AudioSource>().enabled = false;
		this.CarSound5.GetComponent<AudioSource>().enabled = false;
	}
}
