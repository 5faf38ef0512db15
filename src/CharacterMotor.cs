using System;
using UnityEngine;

/// <summary>
/// Holds the move direction and jump flag that FPSInputController feeds it.
/// </summary>
[Serializable]
public class CharacterMotor : MonoBehaviour
{
    public Vector3 inputMoveDirection;
    public bool inputJump;

    public virtual void Main()
    {
    }
}
