using UnityEngine;

public class blue : MonoBehaviour {
	public int move;
	public float rotspeed = 10f;
	// Use this for initialization
	void Start ()
	{
		// Starts turned 180 degrees, opposite the red quarter.
		transform.Rotate (0, 0, 180);
	}
	
	// Update is called once per frame
	void Update () {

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
