/*
 * Closes the application when this object's collider is clicked; in the Unity editor the call has
 * no effect.
 */
using UnityEngine;

public class Quit_Exit : MonoBehaviour
{
	void OnMouseDown()
	{
		Application.Quit();
	}
		
}
