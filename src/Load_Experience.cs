using UnityEngine;

[System.Serializable]
public class Load_Experience : MonoBehaviour{
	public GameObject Loading;
	// Use this for initialization
	public virtual void Start(){
		Loading.SetActive (false);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Unity calls this only when the object has a collider to click.
	/// </summary>
	public virtual void OnMouseDown () {
		Loading.SetActive (true);
		Application.LoadLevel ("Experience");
	}
}
