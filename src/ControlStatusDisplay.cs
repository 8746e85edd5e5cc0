/*
 * Shows the four static movement flags as text every frame.
 */
using UnityEngine;

[System.Serializable]
public class ControlStatusDisplay : MonoBehaviour
{
	public GUIText ForwardLabel;
	public GUIText BackLabel;	
	public GUIText TurnLeftLabel;	
	public GUIText TurnRightLabel;	
	// Use this for initialization
		public void Start () {
	
	}
	
	// Update is called once per frame
		public void Update () {
		// Concatenating a bool gives text such as MoveForward=True, reflecting whichever script
		// last set the flag.
		ForwardLabel.text = "MoveForward=" + MoveForward_Btn.MoveForward;
		BackLabel.text = "MoveBack=" + MoveBack_Btn.MoveBack;
		TurnLeftLabel.text = "TurnLeft=" + TurnLeft_Btn.TurnLeft;
		TurnRightLabel.text = "TurnRight=" + TurnRight_Btn.TurnRight;
	}
}
