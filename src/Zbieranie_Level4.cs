/*
 * Counts orbs and gems that enter this object's trigger and draws the gem count beside a Level 4
 * label, removing gameobject once two orbs are taken.
 */
using UnityEngine;

public class Zbieranie_Level4 : MonoBehaviour
{
	
		private int GemPocet;
		private int OrbPocet;
		public GUIStyle styl;
	    public GameObject gameobject;
			
		void OnTriggerEnter2D(Collider2D col)

		{
					if(col.gameObject.tag == "Orb")
			
					{
					 Destroy(col.gameObject);
					OrbPocet++;
					// Because of the equality check, only the second orb destroys gameobject, and
					// later orbs only raise OrbPocet, which is never shown.
					if (OrbPocet == 2)
					{
					Destroy(gameobject); 
					}
					}
					
			 		
					else if(col.gameObject.tag == "Gem")
		
					{
						Destroy(col.gameObject);
						GemPocet++;
					}
		}

		void OnGUI()

		{

		GUI.Label(new Rect(20,15,Screen.width, Screen.height),"Level 4", styl);
		GUI.Label(new Rect(400,15,Screen.width, Screen.height),"Gems: " + GemPocet, styl);
	      
}
}
