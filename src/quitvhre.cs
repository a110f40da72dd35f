using UnityEngine;

/// <summary>
/// Sends the player back to the menu from any level.
/// </summary>
public class quitvhre : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// GetKey is true every frame the key is held, not just the first.
		if (Input.GetKey ("escape")) {
			Application.LoadLevel("Menu");	
		}
	}
}
