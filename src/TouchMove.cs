using UnityEngine;

/// <summary>
/// Turns one- or two-finger swipes into movement amounts, and stops the vehicle when a swipe takes
/// over from the on-screen buttons.
/// </summary>
public class TouchMove : MonoBehaviour {
	private float MoveVol_X; //汽車X軸移動量
	private float MoveVol_Y; //汽車Y軸移動量
	private bool MoveState; //移動Flag 若true 代表汽車移動 若false 代表汽車未移動
	
	//車輛引擎母音
	public GameObject CarSound1;
	public GameObject CarSound2;
	public GameObject CarSound3;
	public GameObject CarSound4;
	public GameObject CarSound5;
	
	public GameObject Excavator_TireStop;
	public GameObject Excavator_TireForward;
	public GameObject Excavator_TireBack;
	
	// Use this for initialization
	void Start () {
		//初始移動量X軸、Y軸皆為0
		MoveVol_X=0;
		MoveVol_Y=0;
		//設定移動Flag 初始皆為false
		MoveState=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		//第一隻手指觸碰螢幕時
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) {
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position); //當螢幕被碰觸 則發射一條射線用來檢測是否碰觸到物件
			RaycastHit hit = new RaycastHit(); //用於取出發射射線碰到的物件
			if(Physics.Raycast(ray, out hit)){ //發射射線 若射線碰到物件則執行以下動作
				//若touch ray X位移大於1代表向右滑 則X軸移動量+0.1
				if(Input.GetTouch(0).deltaPosition.x > 1){
					MoveVol_X+=0.1f;
					MoveState=true; //移動Flag為true
				}
				
				//若touch ray X位移小於-1代表向左滑 則X軸移動量-0.1
				else if(Input.GetTouch(0).deltaPosition.x <-1){
					MoveVol_X-=0.1f;
					MoveState=true; //移動Flag為true
				}
				
				
				//若touch ray Y位移大於1代表向上滑 則Y軸移動量+0.1
				if(Input.GetTouch(0).deltaPosition.y > 1){
					MoveVol_Y+=0.1f;
					MoveState=true; //移動Flag為true
				}
				
				//若touch ray Y位移小於-1代表向下滑 則Y軸移動量-0.1
				else if(Input.GetTouch(0).deltaPosition.y < -1){
					MoveVol_Y-=0.1f;
					MoveState=true; //移動Flag為true
				}
			}
		}
		
		
		//第二隻手指觸碰螢幕時
		if(Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Moved) {
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(1).position); //當螢幕被碰觸 則發射一條射線用來檢測是否碰觸到物件
			RaycastHit hit = new RaycastHit(); //用於取出發射射線碰到的物件
			if(Physics.Raycast(ray, out hit)){ //發射射線 若射線碰到物件則執行以下動作
				//若touch ray X位移大於1代表向右滑 則X軸移動量+0.1
				if(Input.GetTouch(1).deltaPosition.x > 1){
					MoveState=true; //移動Flag為true
					MoveVol_X+=0.1f;
				}
				
				//若touch ray X位移小於-1代表向左滑 則X軸移動量-0.1
				else if(Input.GetTouch(1).deltaPosition.x <-1){
					MoveState=true; //移動Flag為true
					MoveVol_X-=0.1f;
				}
				
				//若touch ray Y位移大於1代表向上滑 則Y軸移動量+0.1
				if(Input.GetTouch(1).deltaPosition.y > 1){
					MoveState=true; //移動Flag為true
					MoveVol_Y+=0.1f;
				}
				
				//若touch ray Y位移小於-1代表向下滑 則Y軸移動量-0.1
				else if(Input.GetTouch(1).deltaPosition.y < -1){
					MoveState=true; //移動Flag為true
					MoveVol_Y-=0.1f;
				}
			}
		}
		
		//第一隻手指觸碰螢幕時
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position); //當螢幕被碰觸 則發射一條射線用來檢測是否碰觸到物件
			RaycastHit hit = new RaycastHit(); //用於取出發射射線碰到的物件
			
			if(Physics.Raycast(ray, out hit)){ //發射射線 若射線碰到物件則執行以下動作
				//將X、Y軸的移動量皆歸零、將移動Flag設定為false.代表停止汽車移動
				MoveVol_X=0;
				MoveVol_Y=0;
				MoveState=false;
			}
		}
		
		
		//第二隻手指觸碰螢幕時
		if(Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Began) {
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(1).position); //當螢幕被碰觸 則發射一條射線用來檢測是否碰觸到物件
			RaycastHit hit = new RaycastHit(); //用於取出發射射線碰到的物件
			
			if(Physics.Raycast(ray, out hit)){ //發射射線 若射線碰到物件則執行以下動作
				//將X、Y軸的移動量皆歸零、將移動Flag設定為false.代表停止汽車移動
				MoveVol_X=0;
				MoveVol_Y=0;
				MoveState=false;
			}
		}
		
		
		//第一隻手指離開螢幕時
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
			//將X、Y軸的移動量皆歸零、將移動Flag設定為false.代表停止汽車移動
			MoveVol_X=0;
			MoveVol_Y=0;
			MoveState=false;
		}
		
		if(Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Ended) {
			//將X、Y軸的移動量皆歸零、將移動Flag設定為false.代表停止汽車移動
			MoveVol_X=0;
			MoveVol_Y=0;
			MoveState=false;
		}
		
		//當TouchMove的移動flag為true 代表控制器正在移動
		if(MoveState==true){
			
			#region TouchMove stop (停止控制器及音效固定管理)
			//若以觸控螢幕方式移動物體X、Y軸方向位移量為0或達到0.1以上  則使前進、後退、左轉、右轉Flag為false且引擎聲為false表示遊戲物件停止不動
			if(MoveVol_X == 0 || MoveVol_X >= 0.1f || MoveVol_X <= -0.1f || MoveVol_Y==0 || MoveVol_Y >= 0.1f || MoveVol_Y <= -0.1f){
				MoveForward_Btn.MoveForward=false; //前進Flag為false
				MoveBack_Btn.MoveBack=false; //後退Flag為false
				TurnLeft_Btn.TurnLeft=false; //左轉Flag為false
				TurnRight_Btn.TurnRight=false; //右轉Flag為false
				
				// Here the AudioSource is disabled while the sound objects stay active, unlike the
				// buttons, which toggle the objects themselves.
				CarSound1.GetComponent<AudioSource>().enabled=false; //停止引擎聲
				CarSound2.GetComponent<AudioSource>().enabled=false;
				CarSound3.GetComponent<AudioSource>().enabled=false;
				CarSound4.GetComponent<AudioSource>().enabled=false;
				CarSound5.GetComponent<AudioSource>().enabled=false;
				MoveState=false; //TouchMove 移動Flag為false
				MoveVol_X=0; //將X軸移動量歸零
				MoveVol_Y=0; //將Y軸移動量歸零
				
				// Wheel states 1 to 4 all go to the stopped animation; any other BtnNum leaves the
				// wheels unchanged.
				if(ExcavatorWheel.BtnNum==1){
					Excavator_TireStop.active=true;
					Excavator_TireForward.active=false;
					Excavator_TireBack.active=false;
				}
				
				else if(ExcavatorWheel.BtnNum==2){
					Excavator_TireStop.active=true;
					Excavator_TireForward.active=false;
					Excavator_TireBack.active=false;
				}
				
				else if(ExcavatorWheel.BtnNum==3){
					Excavator_TireStop.active=true;
					Excavator_TireForward.active=false;
					Excavator_TireBack.active=false;
				}
				
				else if(ExcavatorWheel.BtnNum==4){
					Excavator_TireStop.active=true;
					Excavator_TireForward.active=false;
					Excavator_TireBack.active=false;
				}
			}
			#endregion
		}
		
		//若非透過TouchMove移動汽車
		else{
			MoveState=false; //TouchMove 移動Flag為false
			MoveVol_X=0; //將X軸移動量歸零
			MoveVol_Y=0; //將Y軸移動量歸零
		}
		
		
		#region TouchMove取消 MoveForward & MoveForward停止控制
		// A held drive or turn button takes priority, so the swipe state is cleared on every frame
		// that any of the four flags is set.
		if(MoveForward_Btn.MoveForward==true){
			MoveState=false; //TouchMove 移動Flag為false
			MoveVol_X=0; //將X軸移動量歸零
			MoveVol_Y=0; //將Y軸移動量歸零
		}
		
		else if(MoveBack_Btn.MoveBack==true){
			MoveState=false; //TouchMove 移動Flag為false
			MoveVol_X=0; //將X軸移動量歸零
			MoveVol_Y=0; //將Y軸移動量歸零
		}
		
		else if(TurnLeft_Btn.TurnLeft==true){
			MoveState=false; //TouchMove 移動Flag為false
			MoveVol_X=0; //將X軸移動量歸零
			MoveVol_Y=0; //將Y軸移動量歸零
		}
		
		else if(TurnRight_Btn.TurnRight==true){
			MoveState=false; //TouchMove 移動Flag為false
			MoveVol_X=0; //將X軸移動量歸零
			MoveVol_Y=0; //將Y軸移動量歸零
		}
		#endregion
	}
}
