using UnityEngine;

[System.Serializable]
public class Move_Up_Down : MonoBehaviour
{
	public GameObject Apache;
	public int speed = 500;
	
	private bool MoveState;
	
	
	
	// Use this for initialization
     public void Start () {
	
	}
	
	// When mouse click the object
		public void OnMouseDown () {
		
		MoveState = true;
		
	}
	
	// When mouse releases the object
		
		public void OnMouseUp () {
		MoveState = false;

	}
	
	// Update is called once per frame
		
		public void Update () {
		
		print(MoveState);
		// Holding the button lets a moving first touch slide the model.
		if(MoveState == true )
		
			{
			
			print("aaa");
			
			
				if (Input.touchCount>0)
				{
					if (Input.GetTouch(0).phase==TouchPhase.Moved)
					{
						Ray mRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
	
						RaycastHit hit = new RaycastHit();
						if(Physics.Raycast(mRay, out hit))
						{
								
							Vector2 direction=Input.GetTouch(0).deltaPosition;
							// Vertical drag (delta y) is applied along local X, scaled by speed
							// and frame time.
							Apache.transform.Translate(direction.y * speed * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
						
						}
					}

				}
				}
	}
}
