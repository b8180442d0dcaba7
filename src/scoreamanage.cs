using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared score that collision scripts increment; the label updates only during play.
/// </summary>
public class scoreamanage : MonoBehaviour
{
	public static int score;
	private Text text;
		// Use this for initialization
		void Start () 
		{
				score = 0;
				text = GetComponent<Text>();
		}
	
		// Update is called once per frame
		void Update () 
		{
		if (menus.menu == 0) {
						text.text = "Score: " + score;
		}

		
		}
}
