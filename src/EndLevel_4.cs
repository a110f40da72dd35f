/*
 * Loads scene Level5 when an object tagged Player enters this object's 2D trigger.
 */
using UnityEngine;


public class EndLevel_4 : MonoBehaviour 
	{
	void OnTriggerEnter2D(Collider2D col) 
	{
		if(col.gameObject.tag=="Player")
		{
			Application.LoadLevel("Level5");
			}
		}
}
