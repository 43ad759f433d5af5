using UnityEngine;

namespace Examples
{
    public class TwoDPlayerControl : MonoBehaviour
    {
		public bool facingRight = true;			// For determining which way the player is currently facing.
    }
}
