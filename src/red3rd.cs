using UnityEngine;

public class red3rd : MonoBehaviour {
	public int move;
	public float rotspeed = 10f;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
		
		// Red is the unrotated reference piece for the thirds.
		if (Input.GetKeyDown (KeyCode.Mouse0)) 
		{
			move = 1;
		}
		
		if (Input.GetKeyUp (KeyCode.Mouse0))
		{
			move = 0; 
		}
		
		if (move == 1) 
		{
			transform.Rotate(0, 0, -rotspeed * Time.deltaTime*30);
		}
	}
}
