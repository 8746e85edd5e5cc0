/*
 * Mutes the background AudioSource whenever the watched object's renderer is off and unmutes it
 * when on, checked every frame.
 */
using UnityEngine;

[System.Serializable]
public class Sound_Active : MonoBehaviour
{
	public GameObject Sound_BG;
	public GameObject Game_Object;
	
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
		}
}
