using UnityEngine;

public class Show_Tip2 : MonoBehaviour {
	public GameObject GUI_Tip;
	// Use this for initialization
	void Start () {
		GUI_Tip.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		//當Close_Info.cs CloseState is true代表提示訊息視窗已關閉  意即回到"模式頁面"
		//則使提示訊息視窗GUI_Tip出現
		if(Close_Info.Close_State==true){
			// The flag is cleared before showing the tip so the tip is shown once per close, not
			// every frame.
			Close_Info.Close_State=false;
			GUI_Tip.gameObject.SetActive(true);
		}
	}
}
