using UnityEngine;

[System.Serializable]
public class Load_Info : MonoBehaviour {
	public GameObject Loading;
	// Use this for initialization
	public virtual void Start(){
		Loading.SetActive (false);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}

	public virtual void OnMouseDown () {
		Loading.SetActive (true);
		// The "Info" scene must be in the build settings to load.
		Application.LoadLevel ("Info");
	}
}
