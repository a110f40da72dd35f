/*
 * Moves any object tagged Player that collides with this object to thePositionToMoveTo, setting
 * its z to 0.
 */
using UnityEngine;

public class Respawn : MonoBehaviour {

	public Vector2 thePositionToMoveTo; 

	void OnCollisionEnter2D(Collision2D player){
		if (player.gameObject.tag == "Player") {
			player.transform.position = thePositionToMoveTo;
		}
	}
}
