/*
 * Opens an Android send action with a localized invite message. Start picks the body text from the
 * language setting. The share button handler logs an analytics event and then starts a coroutine
 * that waits briefly, builds a plain-text send intent with the subject and body, and hands it to
 * the current Unity activity. The Android bridge classes used here only work in Android builds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShareApp : MonoBehaviour
{
	public string body;                     //This is the body of the invite
	private int SelectedLanguage;
	
	private bool paidVersion = false;
	private string subject = "Bomber Battle Online";         //This is the subject title of the invite

    /// <summary>
    /// A language outside these four cases leaves body at its serialized value.
    /// </summary>
    void Start()
    {
        switch(GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                {
                    body = "Baixe este jogo para jogarmos juntos xD https://play.google.com/store/apps/details?id=com.ValsaVan.ValsaVanBomberBattle";
                    break;
                }
            case GameSettings.LanguageSettingTypes.ENGLISH:
                {
                    body = "Download this game to play together xD https://play.google.com/store/apps/details?id=com.ValsaVan.ValsaVanBomberBattle";
                    break;
                }
            case GameSettings.LanguageSettingTypes.FRENCH:
                {
                    body = "Téléchargez ce jeu pour jouer ensemble xD https://play.google.com/store/apps/details?id=com.ValsaVan.ValsaVanBomberBattle";
                    break;
                }
            case GameSettings.LanguageSettingTypes.SPAINISH:
                {
                    body = "Descargar este juego para jugar juntos xD https://play.google.com/store/apps/details?id=com.ValsaVan.ValsaVanBomberBattle";
                    break;
                }
        }
    }

    public void ShareAppClicked()
    {
        AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_SHARE);

        StartCoroutine(OnClickShareApp_Coroutine());
    }

    IEnumerator OnClickShareApp_Coroutine()
    {
        // The intent is launched 0.7 seconds after the click, while the analytics event is logged
        // before this delay.
        yield return new WaitForSeconds(0.7f);

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // Each Intent setter returns the Intent itself, so these calls are typed as objects and
        // their results are discarded.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        //Instance of the currentActivity
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // Starting the intent from the current activity lets the system choose an app that accepts
        // the send action.
        currentActivity.Call("startActivity", intentObject);
    }
}
