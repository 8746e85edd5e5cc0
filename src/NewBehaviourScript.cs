/*
 * On click, logs a fixed message and activates CarSound1 when the shared CarSound.SoundNum equals
 * 1; any other value does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public GameObject CarSound1;

	public NewBehaviourScript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		base.print("aaaaa");
		if (CarSound.SoundNum == 1)
		{
			this.CarSound1.SetActive(true);
		}
	}
}
