/*
 * Draws the title text on every GUI pass, in a 100 by 100 box at pixel position 650,100, using
 * styl.
 */
using UnityEngine;


public class RolandsWorld_Menu : MonoBehaviour
	{
			public GUIStyle styl;

		void OnGUI()
		{
			GUI.Label(new Rect(650,100,100,100),  "Roland's World", styl);	
		}
	}
