/*
 * Enums naming the mouse or touch input sources and movement types for a camera.
 */
using UnityEngine;

public enum CameraMouseInputType
{
    LeftMouse,
    RightMouse,
    LeftAndRight,
    MouseScroll,
    MobileTouch,
    All
}

public enum CameraMovementType
{
    Normal,
    Dynamic,
    Towars
}
