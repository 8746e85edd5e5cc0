using UnityEngine;

[System.Serializable]
public class Propeller : MonoBehaviour

{
	public float X;
	public float Y;
	public float Z;
	
	// Update is called once per frame
		public void Update () {
		// 自轉軸向設定為 X、Y、Z，並建置3個參數玩家可更改 X、Y、Z 自轉角度
		transform.Rotate(X * Time.deltaTime, Y * Time.deltaTime, Z * Time.deltaTime);
	}
}
