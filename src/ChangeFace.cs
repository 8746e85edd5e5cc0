/*
 * Alternates the renderer's main texture between two faces every three whole seconds; Face_Texture
 * needs at least two entries.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeFace : MonoBehaviour
{
	private int TimeNum;

	private int TextureNum;

	public Texture2D[] Face_Texture;

	public ChangeFace()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.TimeNum = ((int)Time.time);
		// Time 7.4 truncates to 7, and 7 % 6 = 1, so face 0 shows.
		if (this.TimeNum % 6 <= 2)
		{
			this.gameObject.GetComponent<Renderer>().material.mainTexture = this.Face_Texture[0];
		}
		else
		{
			if (this.TimeNum % 6 >= 3)
			{
				this.gameObject.GetComponent<Renderer>().material.mainTexture = this.Face_Texture[1];
			}
		}
	}
}
