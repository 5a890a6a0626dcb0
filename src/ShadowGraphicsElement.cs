/*
 * Deactivates its own game object during Awake when the shadow setting says not to use shadows;
 * with shadows on it stays active and does nothing more.
 */
using UnityEngine;

public class ShadowGraphicsElement : MonoBehaviour
{ 
    void Awake()
    {
        ManageElement();
    }
	
    void ManageElement ()
	{
        switch (GameSettings.ShadowsSettingsType)
        {
            case GameSettings.ShadowsSettingsTypes.NOT_USE_SHADOWS:
                {
                    gameObject.SetActive(false);
                    break;
                }
            case GameSettings.ShadowsSettingsTypes.USE_SHADOWS:
                break;
        }
	}
}
