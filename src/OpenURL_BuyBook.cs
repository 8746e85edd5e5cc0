/*
 * Clicking this object's collider opens a fixed product web page through Application.OpenURL.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenURL_BuyBook : MonoBehaviour
{
	public OpenURL_BuyBook()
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
		Application.OpenURL("http://www.bookshop.example/product.html?v=2510");
	}
}
