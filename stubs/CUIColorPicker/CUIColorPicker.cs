// Stand-in for the CUIColorPicker plug-in (an on-screen colour picker): the game only turns the
// component on and off through Behaviour.enabled.
using UnityEngine;

public class CUIColorPicker : MonoBehaviour
{
}
