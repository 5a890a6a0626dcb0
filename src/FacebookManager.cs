/*
 * Drives the Facebook login button and the popup that registers or loads the player in the game's
 * database. Awake asks the SDK to initialize, and WaitInit waits for that before wiring the
 * button; if a session already exists, it reloads the player's data. A fresh login goes through
 * AuthCallback and GetUserParameters, which build the identity fields from the Graph response and
 * start a database check. WaitForReturnOnDatabase_Coroutine then polls the static
 * Database.isLoading and Database.CallBackDatabaseType and turns the result into popup text, saved
 * PlayerPrefs and unlocked buttons. The name-change input feeds OnConfirmUserName, which reuses
 * that same waiting coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Facebook.MiniJSON;
using Facebook.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class FacebookManager : MonoBehaviour
{
    [SerializeField] Button LoginButton;
    [SerializeField] TextMeshProUGUI loginButtonText;
    [SerializeField] Toggle maleToggle;

    [Header("User Infos")]
    [SerializeField] private string usernameIDShared;
    /// <summary>
    /// Built in GetUserParameters as usernameIDShared followed by the space-stripped, upper-cased
    /// name.
    /// </summary>
    [SerializeField] protected string password;
    /// <summary>
    /// Facebook name with spaces removed and upper-cased; it seeds the name input and is compared
    /// against it in OnInputFieldNameChanged.
    /// </summary>
    [SerializeField] private string name;
    /// <summary>
    /// Holds "noshared" when the Graph response carries no email.
    /// </summary>
    [SerializeField] private string email;
    /// <summary>
    /// Only ever "M" or "F", chosen in OnSetGenre from maleToggle.
    /// </summary>
    [SerializeField] private string genre = "M";

    [SerializeField] PopupManager popupManager;

    [SerializeField]    TMP_InputField inputFieldUserName;
    [SerializeField]   TextMeshProUGUI reportText;
    [SerializeField]   Transform ChangeNameParent;
    [SerializeField]   bool userChangedName;
    [SerializeField] Button customizeCharacterButton;
    [SerializeField] Button sendMessageToUsButton;
    [SerializeField] Image buttonImage;
    /// <summary>
    /// Index 0 is shown while logged in and index 1 while logged out or after a failure, so at
    /// least two sprites are needed.
    /// </summary>
    [SerializeField] Sprite[] facebookSprites;

    void Start ()
    {
        // Every typed character passes through this validator before it reaches the field.
        inputFieldUserName.onValidateInput = ExtensionMethods.ValidateInput;
        StartCoroutine(WaitInit());

        

        // Paired with the unsubscribe in OnDestroy, so the static event never calls back into a
        // destroyed manager.
        Database.GetPowerupsFromDatabaseFinished_Action += OnGetPowerupsDatabaseFinished;
    }

    void OnDestroy()
    {
        Database.GetPowerupsFromDatabaseFinished_Action -= OnGetPowerupsDatabaseFinished;
    }

    /// <summary>
    /// Polls each frame until the SDK reports it is initialized, and only then adds the click
    /// listener, so no login attempt reaches FB before it is ready. With an existing session it
    /// loads info and powerups, waits on Database.isLoading, and either unlocks the login-only
    /// buttons or logs out when the server is unreachable or the user is unknown.
    /// </summary>
    IEnumerator WaitInit()
    {
        while (FB.IsInitialized == false)
        {
            yield return null;
        }

        LoginButton.onClick.AddListener(() => {OnClickLoginWithFacebookButton();});

        if(FB.IsLoggedIn)
        {
            buttonImage.sprite = facebookSprites[0];
            loginButtonText.text = Languages.LoggedWithFacebookText_Return();
            // Both requests start together and share Database.isLoading as their completion
            // signal.
            StartCoroutine(Database.GetPlayerInfosOnDatabase_Coroutine());
            StartCoroutine(Database.GetPlayerPowerupsOnDatabase_Coroutine());

            while(Database.isLoading)
            {
                yield return null;
            }
            if((Database.CallBackDatabaseType != Database.CallBackDatabaseTypes.FAILED_TO_CONNECT &&
                Database.CallBackDatabaseType != Database.CallBackDatabaseTypes.USER_NOT_FOUND))
            {
                ManageButtonsNeedLoginToInteract();
            }
            else
            {
                FB.LogOut();
                buttonImage.sprite = facebookSprites[1];
                loginButtonText.text = Languages.LoginWithFacebookFailedDatabaseText_Return();
            }
        }
        else
        {
            buttonImage.sprite = facebookSprites[1];
            loginButtonText.text = Languages.LoginWithFacebookText_Return();
        }
    }

    /// <summary>
    /// Fires whenever Database reports powerups loaded, so the item request always follows the
    /// powerup request.
    /// </summary>
    void OnGetPowerupsDatabaseFinished()
    {
        ManageButtonsNeedLoginToInteract();
        StartCoroutine(Database.GetPlayerItensOnDatabase_Coroutine());
    }

	/// <summary>
	/// Awake runs before Start, so Init is requested before WaitInit begins polling; if the SDK is
	/// already initialized, only app activation is logged.
	/// </summary>
	void Awake()
    {
		if (!FB.IsInitialized) 
        {
			FB.Init (InitCallback, OnHideUnity);
		} 
        else 
        {
			FB.ActivateApp ();
		}
	}
	void InitCallback()
    {
		if (FB.IsInitialized) 
        {
			FB.ActivateApp ();
		} 
        else 
        {
			Debug.Log ("Failed to Initialize the Facebook SDK");
		}
	}
	/// <summary>
	/// Freezes game time while the SDK hides the game and restores normal speed when it is shown
	/// again.
	/// </summary>
	void OnHideUnity (bool isGameShown)
    {
		if (!isGameShown) 
        {
			Time.timeScale = 0;
		} 
        else 
        {
			Time.timeScale = 1;
		}
	}

    /// <summary>
    /// Logged out: requests profile, email and friends read permissions, with the answer handled in
    /// AuthCallback. Logged in: only opens the popup, shows the loading text for two seconds and
    /// closes it.
    /// </summary>
    void OnClickLoginWithFacebookButton()
    {
        if(!FB.IsLoggedIn)
        {
            var permissions = new List<string>(){"public_profile", "email", "user_friends"};
            FB.LogInWithReadPermissions(permissions, AuthCallback);
        }
        else
        {
            popupManager.InitPopup();
            StartCoroutine(LoadUserProfile());
        }
    }

    IEnumerator LoadUserProfile()
    {
        reportText.text = Languages.LoadingYourProfileText_Return();
        ChangeNameParent.gameObject.SetActive(false);
        yield return new WaitForSeconds(2);
        popupManager.Cancel();
    }

    void AuthCallback(ILoginResult result)
    {
        // Success is judged by FB.IsLoggedIn rather than by the result object; on success,
        // GetUserParameters receives the token_for_business, name and email fields of the "me"
        // node.
        if (FB.IsLoggedIn)
        {
            loginButtonText.text = Languages.LoggedWithFacebookText_Return();
            buttonImage.sprite = facebookSprites[0];
            FB.API("me?fields=token_for_business,name,email", HttpMethod.GET, GetUserParameters);
        }
        else
        {
            loginButtonText.text = Languages.LoginCancelledText_Return();
            buttonImage.sprite = facebookSprites[1];
            OnUserCanceledLogin();
        }
    }

    void OnUserCanceledLogin()
    {
        popupManager.Cancel();
    }

    /// <summary>
    /// A Graph error, an unparsable body, or a missing token or name undoes the login, restores the
    /// logged-out button and closes the popup.
    /// </summary>
    void GetUserParameters(IGraphResult result)
    {
        var dict = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
        if (!string.IsNullOrEmpty(result.Error) || dict == null ||
            getDataValueForKey(dict, "token_for_business") == null || getDataValueForKey(dict, "name") == null)
        {
            FB.LogOut();
            buttonImage.sprite = facebookSprites[1];
            loginButtonText.text = Languages.LoginWithFacebookText_Return();
            OnUserCanceledLogin();
            return;
        }
        usernameIDShared = getDataValueForKey(dict,
                                              "token_for_business");
        // For example, "Ana Maria Silva" becomes "ANAMARIASILVA", and password becomes the token
        // followed by "ANAMARIASILVA".
        name = Regex.Replace(getDataValueForKey(dict, "name"), "( )+", string.Empty).ToUpper();
        password = usernameIDShared + name;
        if (getDataValueForKey(dict, "email") != null)
        {
            // Turns the literal text "u0040" into "@" in case the address arrives with that escape
            // text.
            email = (getDataValueForKey(dict, "email")).Replace("u0040", "@");
        }
        else
        {
            email = "noshared";
        }

        // The last argument is false here, while OnConfirmUserName passes true.
        StartCoroutine(Database.CheckPlayerOnDatabase_Coroutine(ExtensionMethods.GetMacAddress(),
                                                                usernameIDShared,
                                                                usernameIDShared,
                                                                password,
                                                                email,
                                                                genre,
                                                                false));
        // True opens the popup before the status texts start.
        StartCoroutine(WaitForReturnOnDatabase_Coroutine(true));
    }
    void ShowPopupSettings()
    {
        popupManager.InitPopup();
    }

    public void OnInputFieldNameChanged()
    {
        if(inputFieldUserName.text != name)
        {
            userChangedName = true;
        }
        else
        {
            userChangedName = false;
        }
    }
    public void OnSetGenre()
    {
        if(maleToggle.isOn)
        {
            genre = "M";
        }
        else
        {
            genre = "F";
        }
    }

    public void OnConfirmUserName()
    {
        // Ignored while any database request is running, so repeated presses cannot start
        // overlapping requests; the popup is already open, hence false below.
        if(Database.isLoading == false)
        {
            StartCoroutine(Database.ChangeNameOnDatabase_Coroutine(ExtensionMethods.GetMacAddress(),
                                                                   usernameIDShared,
                                                                   inputFieldUserName.text.ToUpper(),
                                                                   password,
                                                                   email,
                                                                   genre,
                                                                   true));
            StartCoroutine(WaitForReturnOnDatabase_Coroutine(false));
            ChangeNameParent.gameObject.SetActive(false);
            userChangedName = false;
        }
    }

    /// <summary>
    /// Waits one second, then until Database.isLoading clears, and branches on
    /// CallBackDatabaseType. New user: shows the register texts, saves credentials and opens the
    /// name editor. Found user: unlocks buttons, saves credentials, loads data and closes. Name in
    /// use: reopens the editor. Name available: reloads data and closes. Connection failure: logs
    /// out and closes.
    /// </summary>
    public IEnumerator WaitForReturnOnDatabase_Coroutine(bool needToInitPopup)
    {
        if(needToInitPopup == true)
        {
            popupManager.InitPopup();
        }

        reportText.text = Languages.CheckingOurDatabaseText_Return();
        yield return new WaitForSeconds(1);

        while (Database.isLoading)
        {
            yield return null;
        }

        string returnValue = Database.returnFromCheckPlayerOnDatabase;
        if (Database.CallBackDatabaseType != Database.CallBackDatabaseTypes.FAILED_TO_CONNECT)
        {
            if (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.USER_NOT_FOUND)
            {
                yield return new WaitForSeconds(1);
                reportText.text = Languages.RegisteringUserText_Return();
                yield return new WaitForSeconds(1);
                reportText.text = Languages.UserRegistredText_Return();
                yield return new WaitForSeconds(1);
                reportText.text = Languages.YouCanChangeYourNameText_Return();

                // Credentials reach PlayerPrefs only in the new-user and found-user branches.
                PlayerPrefs.SetString("UsernameIDShared_Unity", usernameIDShared);
                PlayerPrefs.SetString("Password_Unity", password);

                ChangeNameParent.gameObject.SetActive(true);
                // Appends name one character at a time, up to characterLimit; with a limit of 10,
                // "ANAMARIASILVA" gives "ANAMARIASI", and a limit of 0 copies nothing.
                for(int i = 0; i < inputFieldUserName.characterLimit && i < name.Length; i++)
                {
                    inputFieldUserName.text += name[i];
                }
            }
            else if(Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.USER_FOUND)
            {
                yield return new WaitForSeconds(1);
                reportText.text = Languages.LoadingYourProfileText_Return();

                ManageButtonsNeedLoginToInteract();


                PlayerPrefs.SetString("UsernameIDShared_Unity", usernameIDShared);
                PlayerPrefs.SetString("Password_Unity", password);
                StartCoroutine(Database.GetPlayerInfosOnDatabase_Coroutine());
                StartCoroutine(Database.GetPlayerPowerupsOnDatabase_Coroutine());

                // Analytics start data is sent only when an existing user is loaded.
                AnalyticsManager.SendStartAppData();

                yield return new WaitForSeconds(1);
                popupManager.Cancel();
            }
            else if(Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.NAME_IN_USE)
            {
                reportText.text = Languages.NameIsAlreadyInUseText_Return();
                ChangeNameParent.gameObject.SetActive(true);
            }
            else if(Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.NAME_DISPONIBLE)
            {
                ManageButtonsNeedLoginToInteract();
                StartCoroutine(Database.GetPlayerInfosOnDatabase_Coroutine());
                StartCoroutine(Database.GetPlayerPowerupsOnDatabase_Coroutine());
                yield return new WaitForSeconds(1);
                reportText.text = Languages.UpdatingYourNewNameText_Return();
                yield return new WaitForSeconds(1);
                reportText.text = Languages.NameUpdatedText_Return();
                popupManager.Cancel();
                PlayerPrefs.SetString ("Name_Unity", name);
            }
        }
        else
        {
            // Same logged-out state as the failure path in WaitInit.
            reportText.text = Languages.FailedToConnectWithServerText_Return();
            loginButtonText.text = Languages.LoginWithFacebookFailedDatabaseText_Return();
            buttonImage.sprite = facebookSprites[1];
            FB.LogOut();
            popupManager.Cancel();
        }
    }

    /// <summary>
    /// Enables the two login-only buttons and turns on their shake effect; each must carry a
    /// ButtonsEffects component, or GetComponent returns null and the assignment throws.
    /// </summary>
    void ManageButtonsNeedLoginToInteract()
    {
        customizeCharacterButton.GetComponent<ButtonsEffects>().needToRestoreInteractableStatus = false;
        customizeCharacterButton.interactable = true;
        customizeCharacterButton.GetComponent<ButtonsEffects>().haveShakeEffect = true;

        sendMessageToUsButton.GetComponent<ButtonsEffects>().needToRestoreInteractableStatus = false;
        sendMessageToUsButton.interactable = true;
        sendMessageToUsButton.GetComponent<ButtonsEffects>().haveShakeEffect = true;
    }

    /// <summary>
    /// Returns null when the key is absent; a present value that is not a string makes the cast
    /// throw InvalidCastException.
    /// </summary>
    private string getDataValueForKey(Dictionary<string, object> dict, string key) {  
        object value;  
        if(dict.TryGetValue(key, out value)) {  
            return (string)value;  
        }  
        return null;  
    }
}
