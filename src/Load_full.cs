using UnityEngine;

[System.Serializable]
public class Load_full : MonoBehaviour {
	public GameObject Loading;
	// Use this for initialization
	public virtual void Start(){
		Loading.SetActive (false);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	public virtual void OnMouseDown () {
		// Shown before the call, since loading replaces this scene and its objects.
		Loading.SetActive (true);
		Application.LoadLevel ("Driving");
	}
}
