/*
 * Once play starts, places the rotating colour pieces at the origin for the chosen difficulty: two
 * halves for diff 0, three thirds for 1 and four quarters for 2.
 */
using UnityEngine;

public class player : MonoBehaviour {
	public GameObject red_quater;
	public GameObject blue_quater;
	public GameObject yellow_quater;
	public GameObject green_quater;
	
	public GameObject red_half;
	public GameObject blue_half;
	
	public GameObject red_third;
	public GameObject blue_third;
	public GameObject green_third;

	public Vector3 player_spawn;
	public int player_live;


	// Use this for initialization
	void Start () 
	{
		player_spawn = new Vector3 (0f, 0f, 0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (menus.menu == 0 && player_live == 0) {
						if (menus.diff == 2) {
								Instantiate (red_quater, player_spawn, Quaternion.identity);
								Instantiate (blue_quater, player_spawn, Quaternion.identity);
								Instantiate (yellow_quater, player_spawn, Quaternion.identity);
								Instantiate (green_quater, player_spawn, Quaternion.identity);
						}

						if (menus.diff == 1) {
								Instantiate (red_third, player_spawn, Quaternion.identity);
								Instantiate (blue_third, player_spawn, Quaternion.identity);
								Instantiate (green_third, player_spawn, Quaternion.identity);
						}

						if (menus.diff == 0) {
								Instantiate (red_half, player_spawn, Quaternion.identity);
								Instantiate (blue_half, player_spawn, Quaternion.identity);
						}
						// Marks the set as placed; without it Update would add another set every
						// frame, so the pieces appear once per scene load, since a reload creates
						// a fresh component with player_live 0.
						player_live = 1;
				}
	}
}
