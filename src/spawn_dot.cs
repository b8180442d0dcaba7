/*
 * Spawns coloured dots on the edges of a 9 by 12 area around the origin during play, with about a
 * 3% chance per frame and at least 0.7 seconds between dots.
 */
using UnityEngine;

public class spawn_dot : MonoBehaviour {
	public GameObject red_dot;
	public GameObject blue_dot;
	public GameObject green_dot;
	public GameObject yellow_dot;
	public float spawn;
	public float dot_color;
	public Vector3 spawn_point;
	public float spawn_side;
	public float x;
	public float y;
	public float spawn_cd;
	// Use this for initialization
	void Start () 
	{
		spawn_cd = -0.1f;
	}
	
	// Update is called once per frame
	void Update () {
		if (menus.menu == 0) 
		{
			
			// Counts the cooldown down only while it is positive, so it ends just below zero,
			// which lets the next spawn pass the check below.
			if (spawn_cd > 0) 
			{
				spawn_cd -= Time.deltaTime;
			}
			
			spawn = Random.value;	
			if(spawn > 0.97 && spawn_cd < 0)
			{
				
				spawn_side = Random.value;
				x = Random.Range(-4.5f, 4.5f);
				y = Random.Range(-6f, 6f);
				
				// Each edge gets a quarter of the roll; for example, spawn_side 0.6 picks the top
				// edge at (x, 6).
				if(spawn_side<0.25)
				{
					spawn_point = new Vector3(-4.5f, y, 0f);				
				}				
				else if(spawn_side<0.5)
				{
					spawn_point = new Vector3(4.5f, y, 0f);				
				}
				else if(spawn_side<0.75)
				{
					spawn_point = new Vector3(x, 6f, 0f);				
				}
				else
				{
					spawn_point = new Vector3(x, -6f, 0f);	
				}
				// Narrowing the colour roll limits the colours: diff 0 yields only red or blue,
				// diff 1 adds green, and diff 2 adds yellow.
				if (menus.diff == 0)
				{
					dot_color = Random.Range (0f, 0.5f);
				}
				if (menus.diff == 1)
				{
					dot_color = Random.Range (0f, 0.75f);
				}
				if (menus.diff == 2)
				{
					dot_color = Random.value;
				}
				
				if(dot_color < 0.25)
				{
					Instantiate(red_dot, spawn_point, Quaternion.identity);
					spawn = 0;
					spawn_cd = 0.7f;
				}
				
				else if (dot_color < 0.5)
				{
					Instantiate(blue_dot, spawn_point, Quaternion.identity);
					spawn = 0;
					spawn_cd = 0.7f;
				}
				
				else if (dot_color < 0.75)
				{
					Instantiate(green_dot, spawn_point, Quaternion.identity);
					spawn = 0;
					spawn_cd = 0.7f;
				}
				
				else
				{
					Instantiate(yellow_dot, spawn_point, Quaternion.identity);
					spawn = 0;
					spawn_cd = 0.7f;
				}
			}			
		}
	}
}
