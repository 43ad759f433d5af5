/*
 * Moves a CharacterController forward or back along its facing, using touch and keyboard axes
 * added together.
 */
using UnityEngine;

public class CarMove : MonoBehaviour
{
    CharacterController controller;

    void Awake()
    {
        controller = GetComponent<CharacterController>();
    }

    void Update()
    {
        float h = TouchControlsKit.InputManager.GetAxis("steeringWheel", "Horizontal") + Input.GetAxis("Horizontal");
        float v = TouchControlsKit.InputManager.GetAxis("moveJoystick", "Vertical") + Input.GetAxis("Vertical");

        // Steering turns the car only while vertical input is nonzero, so it cannot spin in place.
        if(v != 0){
         transform.Rotate(0, h, 0);
        }

        Vector3 direction = transform.forward * v * 5;
        direction *= Time.deltaTime;
        controller.Move(direction);
    }
}
