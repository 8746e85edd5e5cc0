/*
 * Mutes a background sound while a watched object's renderer is off, and switches its AudioSource
 * on or off from a shared static button flag, checking both every frame.
 */
using UnityEngine;

[System.Serializable]
public class Buick_CarSound_Active : MonoBehaviour
{
	
	public GameObject Sound_BG;
	public GameObject Game_Object;
	
	[System.NonSerialized]
		static public bool BtnState;

	// Use this for initialization
	
	public void Start () {
	
	}
	
	// Update is called once per frame
		public void Update () {
		if(Game_Object.GetComponent<Renderer>().enabled == true) 
			
		{
	
			
			Sound_BG.GetComponent<AudioSource>().mute = false;
			
		}else if(Game_Object.GetComponent<Renderer>().enabled == false) 	
		
			{
			
			Sound_BG.GetComponent<AudioSource>().mute = true;
			
			}
			
			
		// Mute and enabled are separate AudioSource properties, so the source can be enabled yet
		// muted.
		if(BtnState == false) 
		{
	
			Sound_BG.GetComponent<AudioSource>().enabled = true;
			
			
		}else if(BtnState == true) 	
		
			{
			
			Sound_BG.GetComponent<AudioSource>().enabled = false;
			
		}
			
		}
}
