/*
 * Collects gems and orbs that enter this object's trigger, and draws the gem count under a Level 5
 * label. Taking an orb turns on gameobject's 2D collider.
 */
using UnityEngine;

public class Zbieranie_Level5 : MonoBehaviour
{
	
		private int GemPocet;
		public GUIStyle styl;
	    public GameObject gameobject;
			
		void OnTriggerEnter2D(Collider2D col)

		{
					if(col.gameObject.tag == "Orb")
			
					{
					 Destroy(col.gameObject);
					// gameobject needs a Collider2D, and every further orb only sets enabled to
					// true again.
					gameobject.collider2D.enabled = true;
					}
					

					else if(col.gameObject.tag == "Gem")
		
					{
						Destroy(col.gameObject);
						GemPocet++;
					}
		}

		void OnGUI()

		{

		GUI.Label(new Rect(20,15,Screen.width, Screen.height),"Level 5", styl);
		GUI.Label(new Rect(400,15,Screen.width, Screen.height),"Gems: " + GemPocet, styl);
	      
}
}
