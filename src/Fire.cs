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
		
		bool Boo_bool = true;
		
		// A new particle is spawned every frame while the button is held, so the count grows with
		// frame rate.
		if(Fire_Btn.TouchState == Boo_bool)
			{
				Instantiate(Fire_Particle, transform.position, transform.rotation);
			}
			
			
	}
}
