/*
 * Walks the player sideways, turns it toward the input and lets it jump only while grounded.
 * Update sets voVzduchu true after every jump check and OnCollisionStay2D clears it while a
 * Zem-tagged object is touched, so each jump needs a fresh ground contact.
 */
using UnityEngine;

	public class Pohyb_a_skok : MonoBehaviour
	{
		public float rychlostPohybu = 5f;
		public int vyskaSkoku = 4;
		private bool voVzduchu;
		private Animator animacia;


		void Start(){

			animacia = GetComponent<Animator>();

		}

		void Update ()
	{
			// skok

		if(Input.GetKey("up") && voVzduchu == false)
		{
				// Replaces the whole velocity, so any horizontal speed is dropped on jumping.
				rigidbody2D.velocity = new Vector2 (0,vyskaSkoku);
		}
		voVzduchu = true;			



	}
		void OnCollisionStay2D(Collision2D col)
		{
			if(col.gameObject.tag == "Zem"){
			voVzduchu = false;
		}
		
	}



		void FixedUpdate () 

		{
			// animacia

			animacia.SetFloat("Speed", Mathf.Abs(Input.GetAxisRaw("Horizontal")));

			// pohyb
			
			if(Input.GetAxisRaw("Horizontal") < 0.0f )
			{
				// Translate moves in local space; once turned to y 180, local right points world
				// left.
				transform.Translate(Vector2.right * rychlostPohybu);
				transform.eulerAngles = new Vector2(0,180);
			}

			else if(Input.GetAxisRaw("Horizontal") > 0.0f )
			{
				transform.Translate(Vector2.right * rychlostPohybu);
				transform.eulerAngles = new Vector2(0,0);
			}
		}
	}
