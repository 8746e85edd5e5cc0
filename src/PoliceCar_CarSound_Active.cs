/*
 * Each frame mutes the background sound while Game_Object's renderer is disabled, and disables its
 * AudioSource while the shared BtnState is true.
 */
using System;
using UnityEngine;

[Serializable]
public class PoliceCar_CarSound_Active : MonoBehaviour
{
	public GameObject Sound_BG;

	public GameObject Game_Object;

	[NonSerialized]
	public static bool BtnState;

	public PoliceCar_CarSound_Active()
	{
	}

	static PoliceCar_CarSound_Active()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.Game_Object.GetComponent<Renderer>().enabled)
		{
			this.Sound_BG.GetComponent<AudioSource>().mute = false;
		}
		else
		{
			if (!this.Game_Object.GetComponent<Renderer>().enabled)
			{
				this.Sound_BG.GetComponent<AudioSource>().mute = true;
			}
		}
		// Muting and enabling are set independently, so a visible car with a drive button held has
		// a source that is unmuted but disabled.
		if (!PoliceCar_CarSound_Active.BtnState)
		{
			this.Sound_BG.GetComponent<AudioSource>().enabled = true;
		}
		else
		{
			if (PoliceCar_CarSound_Active.BtnState)
			{
				this.Sound_BG.GetComponent<AudioSource>().enabled = false;
			}
		}
	}
}
