/*
 * Resets the AR view. At start it enables the five detect objects, hides the five vehicle models
 * and clears each controller's RestPos. A click only sets the static Mouse_State. The next Update
 * consumes that flag once: it clears the flag first, resets the render states and the texture
 * RestPos, re-enables the five image targets and clears the four drive flags.
 */
using System;
using UnityEngine;

[Serializable]
public class Load_ExperienceVersion : MonoBehaviour
{
	public GameObject Buick_ImageTargert;

	public GameObject FireEngine_ImageTargert;

	public GameObject PoliceCar_ImageTargert;

	public GameObject Excavator_ImageTargert;

	public GameObject RaceCar_ImageTargert;

	public GameObject Buick;

	public GameObject FireEngine;

	public GameObject PoliceCar;

	public GameObject Excavator;

	public GameObject RaceCar;

	public GameObject Buick_DetectObject;

	public GameObject FireEngine_DetectObject;

	public GameObject PoliceCar_DetectObject;

	public GameObject Excavator_DetectObject;

	public GameObject RaceCar_DetectObject;

	public GameObject Btn;

	[NonSerialized]
	public static bool Mouse_State;

	public Load_ExperienceVersion()
	{
	}

	static Load_ExperienceVersion()
	{
	}

	public virtual void Start()
	{
		this.Buick_DetectObject.active = true;
		this.FireEngine_DetectObject.active = true;
		this.PoliceCar_DetectObject.active = true;
		this.Excavator_DetectObject.active = true;
		this.RaceCar_DetectObject.active = true;
		this.Buick.active = false;
		this.FireEngine.active = false;
		this.PoliceCar.active = false;
		this.Excavator.active = false;
		this.RaceCar.active = false;
		Buick_Controller.RestPos = false;
		FireEngine_Controller.RestPos = false;
		PoliceCar_Controller.RestPos = false;
		Excavator_Controller.RestPos = false;
		RaceCar_Controller.RestPos = false;
	}

	public virtual void Update()
	{
		if (Load_ExperienceVersion.Mouse_State)
		{
			// Cleared before the reset so the block runs only on the frame after a click, not on
			// every frame.
			Load_ExperienceVersion.Mouse_State = false;
			ChangeTexture.RestPos = false;
			Buick_Detect.Render_State = false;
			FireEngine_Detect.Render_State = false;
			Excavator_Detect.Render_State = false;
			PoliceCar_Detect.Render_State = false;
			RaceCar_Detect.Render_State = false;
			this.Buick_ImageTargert.active = true;
			this.FireEngine_ImageTargert.active = true;
			this.PoliceCar_ImageTargert.active = true;
			this.Excavator_ImageTargert.active = true;
			this.RaceCar_ImageTargert.active = true;
			MoveForward_Btn.MoveForward = false;
			MoveBack_Btn.MoveBack = false;
			TurnLeft_Btn.TurnLeft = false;
			TurnRight_Btn.TurnRight = false;
		}
	}

	public virtual void OnMouseDown()
	{
		Load_ExperienceVersion.Mouse_State = true;
	}
}
