/*
 * Clicking this object's collider activates the Download_UI object; nothing here hides it again.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenURL_Download : MonoBehaviour
{
	public GameObject Download_UI;

	public OpenURL_Download()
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
		this.Download_UI.SetActive(true);
	}
}
