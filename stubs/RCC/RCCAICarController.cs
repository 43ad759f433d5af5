// Stands in for the car-physics package's AI driver: a component that is turned on and off; it
// drives nothing.
using UnityEngine;

public class RCCAICarController : MonoBehaviour
{
}
