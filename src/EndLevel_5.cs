/*
 * Returns to scene Menu when an object tagged Player enters this object's 2D trigger.
 */
using UnityEngine;


public class EndLevel_5 : MonoBehaviour 
	{
	void OnTriggerEnter2D(Collider2D col) 
	{
		if(col.gameObject.tag=="Player")
		{
			Application.LoadLevel("Menu");
		}
	}
}
