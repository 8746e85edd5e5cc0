/*
 * When the pointer enters this object's collider, clears the four static drive flags and
 * deactivates the five car-sound objects. For BtnNum 1 to 4 it also shows the stopped-tire object
 * in place of the forward and reverse ones.
 */
using System;
using UnityEngine;

[Serializable]
public class ExcavatorHoverReset : MonoBehaviour
{
	public GameObject CarSound1;

	public GameObject CarSound2;

	public GameObject CarSound3;

	public GameObject CarSound4;

	public GameObject CarSound5;

	public GameObject Excavator_TireStop;

	public GameObject Excavator_TireForward;

	public GameObject Excavator_TireBack;

	public ExcavatorHoverReset()
	{
	}

	public virtual void OnMouseEnter()
	{
		MoveForward_Btn.MoveForward = false;
		MoveBack_Btn.MoveBack = false;
		TurnLeft_Btn.TurnLeft = false;
		TurnRight_Btn.TurnRight = false;
		// Whole objects are deactivated here, unlike HoverSoundStop, which only disables their
		// AudioSource components.
		this.CarSound1.SetActive(false);
		this.CarSound2.SetActive(false);
		this.CarSound3.SetActive(false);
		this.CarSound4.SetActive(false);
		this.CarSound5.SetActive(false);
		// All four BtnNum cases set the same state; any other BtnNum leaves the three tire objects
		// as they were.
		if (ExcavatorWheel.BtnNum == 1)
		{
			this.Excavator_TireStop.active = true;
			this.Excavator_TireForward.active = false;
			this.Excavator_TireBack.active = false;
		}
		if (ExcavatorWheel.BtnNum == 2)
		{
			this.Excavator_TireStop.active = true;
			this.Excavator_TireForward.active = false;
			this.Excavator_TireBack.active = false;
		}
		if (ExcavatorWheel.BtnNum == 3)
		{
			this.Excavator_TireStop.active = true;
			this.Excavator_TireForward.active = false;
			this.Excavator_TireBack.active = false;
		}
		if (ExcavatorWheel.BtnNum == 4)
		{
			this.Excavator_TireStop.active = true;
			this.Excavator_TireForward.active = false;
			this.Excavator_TireBack.active = false;
		}
	}
}
