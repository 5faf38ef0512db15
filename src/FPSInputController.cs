using System;
using Boo.Lang.Runtime;
using UnityEngine;



/// <summary>
/// Turns keyboard or stick input into a move direction and a jump flag for the CharacterMotor on
/// this object.
/// </summary>
[Serializable]
[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : MonoBehaviour
{
    private CharacterMotor motor;

    public virtual void Awake()
    {
        motor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
    }

    public virtual void Update()
    {
        // Get the input vector from kayboard or analog stick
        var directionVector = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
        // Zero input is skipped so the division below never divides by a zero length.
        if (directionVector != Vector3.zero)
        {
            // Get the length of the directon vector and then normalize it
            var directionLength = directionVector.magnitude;
            // A half-tilted stick of length 0.5 ends as length 0.25 after the clamp and the
            // squaring below.
            directionVector /= directionLength;
            // Make sure the length is no bigger than 1
            directionLength = Mathf.Min(1f, directionLength);
            // Make the input vector more sensitive towards the extremes and less sensitive in the middle
            // This makes it easier to control slow speeds when using analog sticks
            directionLength *= directionLength;
            //Multiply the normalized direction vector by the modified length
            directionVector *= directionLength;
        }
        // Apply the direction to the CharacterMotor
        motor.inputMoveDirection = transform.rotation * directionVector;
        // Jump stays true for every frame the button is held.
        motor.inputJump = Input.GetButton("Jump");
    }

    public virtual void Main()
    {
    }
}
