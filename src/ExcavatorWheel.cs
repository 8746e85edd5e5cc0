using UnityEngine;

/// <summary>
/// On the excavator: while a shared drive button is held, records it in BtnNum (1 forward, 2 back,
/// 3 left, 4 right) and shows the moving tracks instead of the stopped ones. The buttons' release
/// handlers, TouchMove and ExcavatorHoverReset put the stopped tracks back.
/// </summary>
public class ExcavatorWheel : MonoBehaviour {
	public GameObject Excavator_TireStop;
	public GameObject Excavator_TireForward;
	public GameObject Excavator_TireBack;

	[System.NonSerialized]
	public static int BtnNum;

	public void Update () {
		if (MoveForward_Btn.MoveForward == true) {
			BtnNum = 1;
		} else if (MoveBack_Btn.MoveBack == true) {
			BtnNum = 2;
		} else if (TurnLeft_Btn.TurnLeft == true) {
			BtnNum = 3;
		} else if (TurnRight_Btn.TurnRight == true) {
			BtnNum = 4;
		} else {
			return;
		}
		// Reverse shows the backward tracks; forward and both turns show the forward ones.
		Excavator_TireStop.active = false;
		Excavator_TireForward.active = BtnNum != 2;
		Excavator_TireBack.active = BtnNum == 2;
	}
}
