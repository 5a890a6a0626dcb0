using UnityEngine;

/// <summary>
/// Update and Start are empty, so this component has no runtime effect.
/// </summary>
public class AnalogJoystickUI : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	   
	}

    private void Start()
    {
    }
}
