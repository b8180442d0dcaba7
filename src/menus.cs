/*
 * Draws the menu with immediate-mode buttons while menu is 1: picking a difficulty sets diff to 0,
 * 1 or 2 and menu to 0, which starts play; after lives run out, only a button that reloads the
 * colordots scene shows.
 */
using UnityEngine;

public class menus : MonoBehaviour {
	public static int diff;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Starts at 1 so the game opens on the menu.
	/// </summary>
	public static int menu = 1;
	// Update is called once per frame
	void Update () 
	{
	}

	void OnGUI() 
	{	
		Debug.Log (Screen.width);
		if (menu == 1) 
		{
			if (lives.zycia > 0) 
			{
				if (GUI.Button (new Rect (Screen.width/4, Screen.height/4, Screen.width/2, 50), "Easy, 2 colors"))
				{		
					diff = 0;
					menu =0;				
				}

				if (GUI.Button (new Rect (Screen.width/4, Screen.height/2, Screen.width/2, 50), "Medium, 3 colors"))
				{		
					diff = 1;
					menu =0;				
				}

				if (GUI.Button (new Rect (Screen.width/4, 3*Screen.height/4, Screen.width/2, 50), "Hard, 4 colors"))
				{		
					diff = 2;
					menu =0;				
				}
			}
			if (lives.zycia <= 0) 
			{
			
			if (GUI.Button (new Rect (Screen.width/4, Screen.height/2+50, Screen.width/2, 50), "Play again!"))
			{		
				Application.LoadLevel("colordots");					
			}
		}
		}
	}
}
