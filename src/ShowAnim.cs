/*
 * Start runs as a coroutine: it hides the horse car, both birds and the butterfly, waits two
 * seconds of scaled game time, then shows them again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShowAnim : MonoBehaviour
{
	public GameObject HorseCar;

	public GameObject Bird1;

	public GameObject Bird2;

	public GameObject Butterfly;

	public ShowAnim()
	{
	}

	public virtual IEnumerator Start()
	{
		this.HorseCar.SetActive(false);
		this.Bird1.SetActive(false);
		this.Bird2.SetActive(false);
		this.Butterfly.SetActive(false);
		// While Time.timeScale is 0 this wait does not end.
		yield return new WaitForSeconds(2);
		this.HorseCar.SetActive(true);
		this.Bird1.SetActive(true);
		this.Bird2.SetActive(true);
		this.Butterfly.SetActive(true);
	}

	public virtual void Update()
	{
	}
}
