using UnityEngine;

public class green : MonoBehaviour {
	public int move;
	public float rotspeed = 10f;
	// Use this for initialization
	void Start () 
	{
		// Starts turned 90 degrees, a quarter turn from red.
		transform.Rotate (0, 0, 90);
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
