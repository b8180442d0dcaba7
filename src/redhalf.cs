using UnityEngine;

public class redhalf : MonoBehaviour {
	public int move;
	public float rotspeed = 10f;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Holding the mouse button sets move to 1; releasing resets it to 0.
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
			// Uses the same rate as the other pieces so the wheel keeps its shape.
			transform.Rotate(0, 0, -rotspeed * Time.deltaTime*30);
		}
	}
}
