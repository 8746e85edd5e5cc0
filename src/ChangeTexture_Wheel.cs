/*
 * Steps the renderer's main texture through twenty frames at speed frames per second, logging each
 * index.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeTexture_Wheel : MonoBehaviour
{
	public int speed;

	private int TimeNum;

	private int TextureNum;

	public Texture2D[] Buterfly_Texture;

	public ChangeTexture_Wheel()
	{
		this.speed = 15;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.TimeNum = (int)(Time.time * this.speed);
		base.print("TimeNum%20=" + (this.TimeNum % 20));
		// Needs at least twenty textures; at time 2.0 and speed 15, 30 % 20 picks index 10.
		this.gameObject.GetComponent<Renderer>().material.mainTexture = this.Buterfly_Texture[this.TimeNum % 20];
	}
}
