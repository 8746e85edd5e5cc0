using UnityEngine;

/// <summary>
/// Keeps the race car's background sound muted while the car isn't rendered, and its source
/// disabled while a drive button is held.
/// </summary>
public class RaceCar_CarSound_Active : MonoBehaviour {
	public GameObject Sound_BG;
	public GameObject Game_Object;
	[System.NonSerialized]
	public static bool BtnState;

	private bool Render_State;
	
	//Initial Setiing
	public void Start () {

	}

	public void Update () {
		//Detect Objects Appear
		if (Game_Object.GetComponent<Renderer>().enabled == true) {
			Sound_BG.GetComponent<AudioSource>().mute  = false;
		}
		//Detect Objects Disappear
		else if (Game_Object.GetComponent<Renderer>().enabled == false) {
			Sound_BG.GetComponent<AudioSource>().mute  = true;
		}

		// The buttons switch the source itself, so the mute set by the render check stands.
		if (BtnState == false) {
			Sound_BG.GetComponent<AudioSource>().enabled = true;
		} else if (BtnState == true) {
			Sound_BG.GetComponent<AudioSource>().enabled = false;
		}
	}
}
