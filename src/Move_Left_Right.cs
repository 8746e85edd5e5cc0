using UnityEngine;

[System.Serializable]
public class Move_Left_Right : MonoBehaviour
{
	public GameObject Apache;
	public int speed = 500;
	
	private bool MoveState;
	
	// Use this for initialization
		public void Start () {
	
	}
	
	// When you mouse click the object
		public void OnMouseDown () {
		
		// Rotation only applies while this button is held, separate from the drag check below.
		MoveState = true;
	}
	
	
	// When you releases to touch
	
		public void OnMouseUp () {
		
		MoveState = false;
		
	}
	
	// Update is called once per frame	
		public void Update () {
		
		print(MoveState);
		if(MoveState == true )
		
			{
			
			print("aaa");
			
			
				if (Input.touchCount>0)
				{
					// Only a moving first touch that hits some collider turns the model;
					// deltaPosition.x scales yaw, so dragging right turns it negatively.
					if (Input.GetTouch(0).phase==TouchPhase.Moved)
					{
						Ray mRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
	
						RaycastHit hit = new RaycastHit();
						if(Physics.Raycast(mRay, out hit))
						{
								
							Vector2 direction=Input.GetTouch(0).deltaPosition;
							Apache.transform.Rotate(0 * Time.deltaTime, -direction.x * speed * Time.deltaTime, 0 * Time.deltaTime);
						
						}
					}

				}
				}
		
	}
}
