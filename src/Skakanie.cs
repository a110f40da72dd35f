/*
 * Lets this object jump only while it touches an object tagged Zem, using the same voVzduchu reset
 * scheme as the jump in Pohyb_a_skok.
 */
using UnityEngine;

	public class Skakanie : MonoBehaviour
	{
		public int vyskaSkoku = 4;
		private bool voVzduchu;
			void Update ()
		{

		if(Input.GetKey("up") && voVzduchu == false)
		{
			rigidbody2D.velocity = new Vector2 (0,vyskaSkoku);
		}
		// Set on every frame, so the next frame can jump only if a ground contact clears this
		// again.
		voVzduchu = true;			
		
	}
		void OnCollisionStay2D(Collision2D col)
		{
			if(col.gameObject.tag == "Zem"){
		voVzduchu = false;
		}
		
	}
}
