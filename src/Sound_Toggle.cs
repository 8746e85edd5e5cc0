/*
 * Each frame mutes all three background sounds while Game_Object's renderer is disabled and
 * unmutes them when it is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound_Toggle : MonoBehaviour
{
	public GameObject Sound1_BG;

	public GameObject Sound2_BG;

	public GameObject Sound3_BG;

	public GameObject Game_Object;

	public Sound_Toggle()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Uses mute rather than enabled, so the sources keep playing silently and do not lose
		// their playback position while the renderer is off.
		if (this.Game_Object.GetComponent<Renderer>().enabled)
		{
			this.Sound1_BG.GetComponent<AudioSource>().mute = false;
			this.Sound2_BG.GetComponent<AudioSource>().mute = false;
			this.Sound3_BG.GetComponent<AudioSource>().mute = false;
		}
		else
		{
			if (!this.Game_Object.GetComponent<Renderer>().enabled)
			{
				this.Sound1_BG.GetComponent<AudioSource>().mute = true;
				this.Sound2_BG.GetComponent<AudioSource>().mute = true;
				this.Sound3_BG.GetComponent<AudioSource>().mute = true;
			}
		}
	}
}
