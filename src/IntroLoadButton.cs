/*
 * Hides the loading indicator at start; a click shows it and then loads the "APP_Introduction"
 * scene.
 */
using System;
using UnityEngine;

[Serializable]
public class IntroLoadButton : MonoBehaviour
{
	public GameObject Loading;

	public IntroLoadButton()
	{
	}

	public virtual void Start()
	{
		this.Loading.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		this.Loading.SetActive(true);
		Application.LoadLevel("APP_Introduction");
	}
}
