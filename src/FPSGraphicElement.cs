/*
 * Keeps the FPS object's visibility in step with GameSettings: Awake subscribes to the
 * settings-change action, Start applies the current setting, and OnDestroy unsubscribes so the
 * static action keeps no reference to a destroyed component.
 */
using UnityEngine;

public class FPSGraphicElement : MonoBehaviour
{
    [SerializeField] private GameObject FPSGO = null;

    private void Awake() 
    {
        GameSettings.OnFPSSettingsChange_Action += ChangeFPS;
    }
    private void Start() 
    {
        ChangeFPS();
    }

    private void OnDestroy() 
    {
        GameSettings.OnFPSSettingsChange_Action -= ChangeFPS;
    }
    public void ChangeFPS()
    {
        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            switch(GameSettings.ShowFPSSettingsType)
            {
            case(GameSettings.ShowFPSSettingsTypes.NOT_SHOW_FPS):
                    FPSGO.SetActive(false);
                break;
            case(GameSettings.ShowFPSSettingsTypes.SHOW_FPS):
                    FPSGO.SetActive(true);
                break;
            }
        }
        else
        {
            // On a dedicated server the FPS object is shown whatever the FPS setting is.
            FPSGO.SetActive(true);
        }
    }
}
