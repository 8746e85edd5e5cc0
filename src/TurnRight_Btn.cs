using UnityEngine;

/// <summary>
/// Each frame checks every touch; a touch starting on the object named "TurnRight_Btn" sets
/// TurnRight, and one ending on it, or the pressing finger lifting anywhere, clears it.
/// </summary>
public class TurnRight_Btn : MonoBehaviour {
	public GameObject CarSound1; //引擎母音
	public GameObject CarSound2;
	public GameObject CarSound3;
	public GameObject CarSound4;
	public GameObject CarSound5;
	public static bool TurnRight; //控制是否右轉
	private int FingerId;
	public GameObject Excavator_TireStop;
	public GameObject Excavator_TireForward;
	public GameObject Excavator_TireBack;

	// Update is called once per frame
	public virtual void Update () {
		
		for(int i = 0; i < Input.touchCount; i++){
			if (Input.GetTouch(i).phase == TouchPhase.Began) {  
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position); //如果檢測到觸屏事件則產生一條射線
				RaycastHit hit = new RaycastHit(); //用於獲取生成射線的碰撞信息
				// The hit is matched by object name, so renaming the button object in the scene
				// stops this handler from responding.
				if(Physics.Raycast(ray, out hit) &&  hit.transform.name == "TurnRight_Btn"){ //發射射線並獲取碰撞信息
					TurnRight = true; //若是TurnRight_Btn為生成射線的碰撞物體 則將TurnRight標示為true
					FingerId = Input.GetTouch(i).fingerId;
					
					//當touch ray 觸擊到TurnRight_Btn Button則開啟引擎聲 
					if(MoveForward_Btn.MoveForward==false && MoveBack_Btn.MoveBack==false ){
						// Only SoundNum values 1 to 5 start a sound; any other value leaves every
						// engine sound off.
						if(CarSound.SoundNum==1)
							CarSound1.SetActive(true);
						else if(CarSound.SoundNum==2)
							CarSound2.SetActive(true);
						else if(CarSound.SoundNum==3)
							CarSound3.SetActive(true);
						else if(CarSound.SoundNum==4)
							CarSound4.SetActive(true);
						else if(CarSound.SoundNum==5)
							CarSound5.SetActive(true);
					}
				}
			}
			
			// The finger that pressed the button clears TurnRight wherever it lifts.
			if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);               
				RaycastHit hit = new RaycastHit();

				if((Physics.Raycast(ray, out hit) &&  hit.transform.name == "TurnRight_Btn") || (TurnRight && Input.GetTouch(i).fingerId == FingerId)){ 
					TurnRight = false; //放開Button則將TurnRight標記為false 回到初始狀態
					
					//當touch ray 離開TurnRight_Btn Button則關閉引擎聲
					if(MoveForward_Btn.MoveForward!=true && MoveBack_Btn.MoveBack!=true) {
						if(CarSound.SoundNum==1)
							CarSound1.SetActive(false);
						else if(CarSound.SoundNum==2)
							CarSound2.SetActive(false);
						else if(CarSound.SoundNum==3)
							CarSound3.SetActive(false);
						else if(CarSound.SoundNum==4)
							CarSound4.SetActive(false);
						else if(CarSound.SoundNum==5)
							CarSound5.SetActive(false);
						
						//若Dozer挖土機輪子狀態為向右轉則停止輪子動畫
						if(ExcavatorWheel.BtnNum==4){
							// Only wheel state 4 is reset to the stopped animation here; other
							// BtnNum values keep their current wheel objects.
							Excavator_TireStop.active=true;
							Excavator_TireForward.active=false;
							Excavator_TireBack.active=false;
						}
					}
				}
			}
		}
	}

	public virtual void PlaySound (){
	
	}
}
