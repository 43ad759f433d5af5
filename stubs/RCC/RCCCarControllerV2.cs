// Stands in for the car-physics package's car controller: a component that is turned on and off;
// it drives nothing.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}
