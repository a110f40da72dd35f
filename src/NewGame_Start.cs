/*
 * Loads scene Level1 when this object's collider is clicked with the mouse.
 */
using UnityEngine;

	public class NewGame_Start : MonoBehaviour
	{
		void OnMouseDown()
	{
			Application.LoadLevel("Level1");	
		}

	}
