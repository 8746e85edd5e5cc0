using UnityEngine;

[System.Serializable]
public class DestroyMe : MonoBehaviour
{
	public float DestroyTime;
	
	// Update is called once per frame
		public void Update () {
		// 銷毀上方的游件，並再DestroyTime參數設定的時間後
		Destroy (gameObject, DestroyTime);
	}
}
