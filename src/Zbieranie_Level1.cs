/*
 * Handles pickups that enter this object's trigger and draws a Level 1 label with a gem count.
 * Each trigger entry matches at most one tag. Orb, Orb2 and Orb3 destroy the pickup and its linked
 * object and play their own particle system, and Orb2 and Orb3 also spawn AnimovanyObjekt. Gem
 * raises GemPocet, which starts at 0 whenever the scene loads.
 */
using UnityEngine;

public class Zbieranie_Level1 : MonoBehaviour
{
		private int GemPocet;
		public GUIStyle styl;
		public GameObject AnimovanyObjekt;
		public Vector2 poziciaObjektu;
		public ParticleSystem orbParticle;
		public ParticleSystem orbParticle2;
		public ParticleSystem orbParticle3;
		/// <summary>
		/// Each of these is destroyed when the orb with the matching number is picked up.
		/// </summary>
		public GameObject gameobject;
		public GameObject gameobject2;
		public GameObject gameobject3;

		
		
		void OnTriggerEnter2D(Collider2D col)

		{

					if(col.gameObject.tag == "Orb")
			
					{
						Destroy(col.gameObject);
						Destroy(gameobject);
						orbParticle.Play()
						;
					}

					else if(col.gameObject.tag == "Orb2")
			
					{
						Destroy(col.gameObject);
						Destroy(gameobject2);
						orbParticle2.Play();
						// The Vector2 position becomes a Vector3 with z set to 0.
						Instantiate(AnimovanyObjekt, poziciaObjektu, Quaternion.identity);
						
					}
					
		
					else if(col.gameObject.tag == "Orb3")
			
					{	
						Destroy(col.gameObject);
						Destroy(gameobject3);
						orbParticle3.Play();
						Instantiate(AnimovanyObjekt, poziciaObjektu, Quaternion.identity);
	
					}
					

					else if(col.gameObject.tag == "Gem")
		
					{
						Destroy(col.gameObject);
						GemPocet++;
					}
		}


		void OnGUI()

		{

		GUI.Label(new Rect(20,15,Screen.width, Screen.height),"Level 1", styl);
		// The count is redrawn on every GUI pass, so it updates on the frame after a gem is
		// collected.
		GUI.Label(new Rect(400,15,Screen.width, Screen.height),"Gems: " + GemPocet, styl);
	      
}
}
