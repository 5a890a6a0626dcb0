// Stand-in for the AnalogJoystick plug-in (the on-screen stick): `position` is the stick's offset from
// its centre, which touch input sets; a test sets it as a finger would. Zero means the stick is at rest.
using UnityEngine;

public class AnalogJoystick : MonoBehaviour
{
    public Vector2 position;
}
