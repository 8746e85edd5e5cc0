using UnityEngine;

[System.Serializable]
public class Load_Main : MonoBehaviour {
	public GameObject Loading;
	// Use this for initialization
	public virtual void Start(){
		// Loading must be assigned in the Inspector, or this throws at start.
		Loading.SetActive (false);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	public virtual void OnMouseDown () {
		Loading.SetActive (true);
		Application.LoadLevel ("Main");
	}
}
