/*
 * Serializable enum of four named modes, valued 0 to 3.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3,
}
