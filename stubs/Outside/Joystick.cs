// Stand-in for Unity's standard-asset "Joystick" (Standard Assets (Mobile)): the on-screen touch pad or button.
// The device side (the host or a test) sets what the finger does: how many taps it has now and where
// the pad's knob stands, each axis -1..1.
using UnityEngine;

/// <summary>
/// Unlike the real pad, nothing here reads touches.
/// </summary>
public class Joystick : MonoBehaviour
{
    public int tapCount;
    public Vector2 position;
}
