/*
 * Cycles the renderer's main texture through three frames at speed frames per second, using the
 * fractional remainder of scaled time; Buterfly_Texture needs three entries.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeTexture2 : MonoBehaviour
{
	public int speed;

	private float TimeNum;

	private int TextureNum;

	public Texture2D[] Buterfly_Texture;

	public ChangeTexture2()
	{
		this.speed = 15;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.TimeNum = Time.time * this.speed;
		// At speed 15 and time 0.1, TimeNum is 1.5 and 1.5 % 3 = 1.5, so frame 1 shows.
		if (this.TimeNum % 3 >= 0 && this.TimeNum % 3 < 1)
		{
			this.gameObject.GetComponent<Renderer>().material.mainTexture = this.Buterfly_Texture[0];
		}
		else
		{
			if (this.TimeNum % 3 >= 1 && this.TimeNum % 3 < 2)
			{
				this.gameObject.GetComponent<Renderer>().material.mainTexture = this.Buterfly_Texture[1];
			}
			else
			{
				if (this.TimeNum % 3 >= 2 && this.TimeNum % 3 < 3)
				{
					this.gameObject.GetComponent<Renderer>().material.mainTexture = this.Buterfly_Texture[2];
				}
			}
		}
	}
}
