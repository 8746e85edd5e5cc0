using UnityEngine;

/// <summary>
/// Which engine sound (CarSound1 to CarSound5) the shared buttons play: 0 until a card is seen,
/// then set by the detect scripts (Buick 1, fire engine 2, police car 3, excavator 4, race car 5).
/// </summary>
public class CarSound : MonoBehaviour {
	[System.NonSerialized]
	public static int SoundNum;
}
