/*
 * Animates a twelve-frame loading image on this object's GUITexture at speed frames per second,
 * once per physics step.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading : MonoBehaviour
{
	public int speed;

	private int TimeNum;

	private int TextureNum;

	private GUITexture GUI_Loading;

	public Texture2D[] Loading_Texture;

	public Loading()
	{
		this.speed = 15;
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		this.TimeNum = (int)(Time.time * this.speed);
		base.print("TimeNum%12=" + (this.TimeNum % 12));
		this.GUI_Loading = this.GetComponent<GUITexture>();
		// At time 1.0 and speed 15, 15 % 12 picks frame 3.
		this.GUI_Loading.texture = this.Loading_Texture[this.TimeNum % 12];
	}
}
