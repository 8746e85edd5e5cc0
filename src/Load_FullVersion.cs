/*
 * Shows the loading overlay on click and then loads the "Driving" scene; Start hides the overlay
 * first.
 */
using System;
using UnityEngine;

[Serializable]
public class Load_FullVersion : MonoBehaviour
{
	public GameObject GUI_Loading;

	public int speed;

	private int TimeNum;

	private int TextureNum;

	private GUITexture GUI_Texture;

	public GameObject loading;

	public float originalWidth;

	public float originalHeight;

	private Vector3 scale;

	public Texture2D progressBar;

	private AsyncOperation async;

	private float progress;

	/// <summary>
	/// These defaults are set in the constructor, and values serialized on the component replace
	/// them.
	/// </summary>
	public Load_FullVersion()
	{
		this.speed = 15;
		this.originalWidth = 640f;
		this.originalHeight = 1136f;
	}

	public virtual void Start()
	{
		this.GUI_Loading.SetActive(false);
	}

	public virtual void OnMouseDown()
	{
		this.GUI_Loading.SetActive(true);
		Application.LoadLevel("Driving");
	}
}
