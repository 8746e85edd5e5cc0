using UnityEngine;

[System.Serializable]
public class Fire : MonoBehaviour
{
	public GameObject Fire_Particle;

	// Use this for initialization
		public void Start () {
	
	}
	
	// When you mouse click the object
		public void OnMouseDown () {
		
	}
	// Update is called once per frame
		public void Update () {
		
		// A new particle is spawned every frame while the button is held, so the count grows with
		// frame rate.
		if(Fire_Btn.TouchState == true)
			{
				Instantiate(Fire_Particle, transform.position, transform.rotation);
			}
			
			
	}
}
