using UnityEngine;

namespace Examples
{
    public class TwoDGun : MonoBehaviour
    {
		public float speed = 20f;				// The speed the rocket will fire at.
        public Rigidbody2D rocket;				// Prefab of the rocket.
		private TwoDPlayerControl playerCtrl;	// Reference to the player control script.
		private Animator anim;					// Reference to the Animator component.
        

		void Awake ()
		{
			// Setting up the references.
			anim = transform.root.gameObject.GetComponent<Animator>();
			// Looked up on the root object, so the gun can sit on a child of the player.
			playerCtrl = transform.root.GetComponent<TwoDPlayerControl>();
		}

        void Update()
        {
            // GetButtonDown is true only on the frame of the press, so each press fires one
            // rocket.
            if (TouchControlsKit.InputManager.GetButtonDown("shootButton"))
            {
                // If the fire button is pressed...

                // ... set the animator Shoot trigger parameter.
                anim.SetTrigger("Shoot");
              
                // If the player is facing right...
                if (playerCtrl.facingRight)
                {
                    // ... instantiate the rocket facing right and set it's velocity to the right. 
                    Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 0))) as Rigidbody2D;
                    rocketInstance.velocity = new Vector2(speed, 0);
                }
                else
                {
                    // Otherwise instantiate the rocket facing left and set it's velocity to the left.
                    Rigidbody2D rocketInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 180f))) as Rigidbody2D;
                    rocketInstance.velocity = new Vector2(-speed, 0);
                }

            }
        }
    }
}
