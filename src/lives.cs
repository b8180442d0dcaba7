/*
 * Draws remaining lives as one "I" per life while play runs; at zero or below it blanks the text
 * and sets menus.menu to 1, which brings back the menu with its restart button.
 */
using UnityEngine;
using UnityEngine.UI;

public class lives : MonoBehaviour
{
		public static int zycia;
		private Text text;
		// Use this for initialization
		void Start () 
		{
				zycia = 5;
				text = GetComponent<Text> ();
		}
	
		// Update is called once per frame
		void Update () 
		{
		if (menus.menu == 0) {
						if (zycia == 5) {
								text.text = "IIIII";
						}
		
						if (zycia == 4) {
								text.text = "IIII";
						}
		
						if (zycia == 3) {
								text.text = "III";
						}
		
						if (zycia == 2) {
								text.text = "II";
						}
		
						if (zycia == 1) {
								text.text = "I";
						}
		
						if (zycia <= 0) {
								text.text = " ";
								menus.menu = 1;
								
						}		
				}
		}
}
