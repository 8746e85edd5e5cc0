using UnityEngine;

/// <summary>
/// The info window's close button: hides the window and raises Close_State, which Show_Tip2 reads
/// to show the tip back on the mode page.
/// </summary>
[System.Serializable]
public class Close_Info : MonoBehaviour {
	public GameObject GUI_Info;
	[System.NonSerialized]
	public static bool Close_State;

	public virtual void OnMouseDown () {
		GUI_Info.SetActive (false);
		Close_State = true;
	}
}
