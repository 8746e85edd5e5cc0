/*
 * Turns this object by a one-finger drag every frame; Main moves Apache by a horizontal drag over
 * an object named Move_Btn.
 */
using UnityEngine;

[System.Serializable]
public class Move_TouchPhaseMoved : MonoBehaviour
{
	// 阿帕契風扇旋轉
	
	
	public GameObject Apache;
	public int speed = 60;
	// Use this for initialization
     public void Start () {
	
	}
	
	// Update is called once per frame
		public void Update () {
		
	
	// 控制螢片手機旋轉
		if (Input.touchCount>0)
		{
		Vector2 direction = Input.GetTouch(0).deltaPosition;
					
		// A 10-pixel rightward drag at speed 60 and deltaTime 0.02 rolls -12 degrees about Z;
		// vertical drag pitches about X.
		transform.Rotate(direction.y * speed * Time.deltaTime, 0 * Time.deltaTime, -direction.x * speed * Time.deltaTime);
		}
				
		}
		
	public void Main () {
		
		
	// 發生事件
		if (Input.touchCount>0)
				
				{
				
	// 觸控點一發生位移
					if (Input.GetTouch(0).phase==TouchPhase.Moved)
					{
	// X軸位移
						Vector2 direction=Input.GetTouch(0).deltaPosition;
	// 取得 手指點下的 屏幕坐標，並轉換成相機坐標
						Ray mRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
	
						RaycastHit hit = new RaycastHit();
	// 可追踪的射線
						if(Physics.Raycast(mRay, out hit)&& hit.transform.name == "Move_Btn")
						
						{
							Apache.transform.Rotate(0 * Time.deltaTime, -direction.x * speed * Time.deltaTime, 0 * Time.deltaTime);
							// Translate runs after Rotate in local space, so the sideways step
							// follows the new heading.
							Apache.transform.Translate(direction.x * speed * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
						}
					}

				}
	}
}
