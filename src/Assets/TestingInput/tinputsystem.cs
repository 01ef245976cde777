/*
 * Moves a rigidbody on the XZ plane from a Vector2 input: the callback stores the latest value,
 * and each physics step sets velocity from it.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;
using UnityEngine.UIElements;
using UnityEngine.Events;
public class movment : MonoBehaviour
{
    public Rigidbody rb;
    Vector2 moveInput;

    public void Onkkooe(InputAction.CallbackContext context)
    {
        moveInput = context.ReadValue<Vector2>();
        Debug.Log(moveInput.x);


    }
    private void FixedUpdate()
    {
        // Normalizing gives full speed in any direction, e.g. (1,1) becomes about (0.71,0,0.71);
        // zero input stays zero.
        Vector3 movement = new Vector3(moveInput.x, 0, moveInput.y).normalized;
        rb.linearVelocity = movement * 10;
    }
    private void OnCollisionEnter(UnityEngine.Collision collision)
    {
    }

}
