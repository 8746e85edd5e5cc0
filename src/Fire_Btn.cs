using UnityEngine;

[System.Serializable]
public class Fire_Btn : MonoBehaviour
{
	[System.NonSerialized]
		static public bool TouchState;

	// Use this for initialization
		public void Start () {
	
	}
	
	// When mouse touched the object
		public void OnMouseDown () {
		// Static flag shared by every Fire script; it stays true until the finger lifts.
		TouchState = true;
	}
	
	
	// When mouse released the object
		public void OnMouseUp () {
		TouchState = false;
	}
}
