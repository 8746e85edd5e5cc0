using UnityEngine;

[System.Serializable]
public class Walking : MonoBehaviour
{

	public float speed = 5;
	public Texture2D[] Walking_Texture;
	
	private float WalkSpeed;
	// Use this for initialization
	
	public void Start () {
	
	}
	
	// Update is called once per frame
		public void Update () {
		
		if (ChangeTexture.Walking_State == true)
		{
		// WalkSpeed counts from when walking began; at speed 5, index 28 is passed after about 5.6 s.
		WalkSpeed += Time.deltaTime  * speed;
		
		if(WalkSpeed < 28)
		{
		
		// WalkSpeed is below 28 here, so the modulo never changes the index.
		gameObject.GetComponent<Renderer>().material.mainTexture = Walking_Texture[(int)(WalkSpeed % 29)];	
		}else
			{
		 ChangeTexture.Walking_State = false;
		 WalkSpeed = 0;
		}
		print(WalkSpeed);
		
		}
	}
}
