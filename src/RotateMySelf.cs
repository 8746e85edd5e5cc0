/*
 * Spins this object each frame by X, Y and Z degrees per second about its local axes.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateMySelf : MonoBehaviour
{
	public float X;

	public float Y;

	public float Z;

	public RotateMySelf()
	{
	}

	public virtual void Update()
	{
		this.transform.Rotate(this.X * Time.deltaTime, this.Y * Time.deltaTime, this.Z * Time.deltaTime);
	}
}
