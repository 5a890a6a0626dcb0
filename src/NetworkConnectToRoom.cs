/*
 * Drives the join-room popup for one connection attempt. ReceiveRoomParameters stores the room
 * data and calls Init, which either asks for a password or connects at once. Connect hands the
 * room to NetworkManager and starts an 8 second timeout. Failures arrive through Unity's
 * OnFailedToConnect message, which is ignored unless tryingToConnect is set. Each error is routed
 * to a coroutine that shows a message and then offers Reconnect and Return. Return keeps the
 * Cancel listener added by Init, and Cancel stops every pending coroutine and goes back to the
 * host list.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class NetworkConnectToRoom : MonoBehaviour
{
	[SerializeField] private bool passwordProtected;
	[SerializeField] private int roomNumberToConnect;
	[SerializeField] private int map;
    [SerializeField] private bool isDedicatedServer;
	
	[SerializeField] private InputField passwordInput;
	[SerializeField] private TextMeshProUGUI principalText;
	
    [SerializeField] private Button buttonConfirm;
    [SerializeField] private TextMeshProUGUI buttonConfirmText;
    
    [SerializeField] private Button buttonReturn;
    [SerializeField] private TextMeshProUGUI buttonReturnText;
    
    [SerializeField] private Color defaultColor;
	[SerializeField] private Color failedColor;
	
	/// <summary>
	/// These two flags pair up. An InvalidPassword error sets invalidPassword, and a
	/// ConnectionFailed error reported while it is set sets connectionFailedInvalidPassword, which
	/// releases OnInvalidPassword.
	/// </summary>
	[SerializeField] private bool invalidPassword;
    [SerializeField] private bool connectionFailedInvalidPassword;

    [SerializeField] public NetworkManager networkManager;

    [SerializeField] private GameObject popupMultiplayerJoin;

    [SerializeField] public bool tryingToConnect;

    /// <summary>
    /// Handle of the latest timeout, so a reported failure can stop it; each Connect or Reconnect
    /// overwrites it.
    /// </summary>
    private Coroutine timeOutCoroutine;

    private void Start()
    {
        networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;
		
		principalText.text = Languages.ConnectingNetworkConnectoToRoomGameplayText_Return();
		principalText.color = defaultColor;
    }
    
    public void ReceiveRoomParameters(int roomNumberToConnect, int map, bool passwordProtected, bool isDedicatedServer)
	{
		this.roomNumberToConnect = roomNumberToConnect;
		this.map = map;
		this.passwordProtected = passwordProtected;
        this.isDedicatedServer = isDedicatedServer;

        // Set before Init so failures for this attempt are handled; Cancel clears it.
        tryingToConnect = true;

        Init();
	}
	
    private void Init()
	{
        principalText.gameObject.SetActive(true);
		principalText.color = defaultColor;
		
        // Init runs again on each retry and each invalid password, so the old listeners are
        // removed first and one click fires Cancel or Connect once.
        buttonReturn.onClick.RemoveAllListeners();
        buttonReturn.onClick.AddListener(() =>
		{
			Cancel();
		});

		// Password rooms wait for the player. Connect runs only from the confirm button, and both
		// password flags and the typed text are reset for a fresh try.
		if (passwordProtected)
		{
			principalText.text = Languages.WaitingPasswordNetworkConnectoToRoomGameplayText_Return();
			passwordInput.gameObject.SetActive(true);
			
			buttonConfirm.onClick.RemoveAllListeners();
			buttonConfirm.onClick.AddListener(() =>
			{
				Connect();
			});
			buttonConfirm.gameObject.SetActive(true);
			buttonConfirmText.text = Languages.ButtonConnectNetworkConnectoToRoomGameplayText_Return();
			
			buttonReturn.gameObject.SetActive(true);
			buttonReturnText.text = Languages.ButtonCancelNetworkConnectoToRoomGameplayText_Return();
			
			connectionFailedInvalidPassword = false;

			invalidPassword = false;
			passwordInput.text = null;
		}
		else
		{
			passwordInput.gameObject.SetActive(false);

            // Connect already hides the join popup, and DisablePopup hides it again after one
            // second.
            StartCoroutine(DisablePopup());
            Connect();
		}
    }

    private IEnumerator DisablePopup()
    {
        yield return new WaitForSeconds(1);

        popupMultiplayerJoin.SetActive(false);
    }

    public void Connect()
    {
        principalText.color = defaultColor;

        if (isDedicatedServer)
        {
            networkManager.isConnectedInDedicatedServer = true;
        }
        else
        {
            networkManager.isConnectedInDedicatedServer = false;
        }

        // For a password room, this reads the text typed since Init cleared the field.
        networkManager.ConnectToTheServer(roomNumberToConnect, map, passwordProtected, passwordInput.text);
        // Each attempt starts its own 8 second timeout. After it expires, if the client is still
        // not connected and no failure was reported, the NAT failure screen is shown.
        timeOutCoroutine = StartCoroutine(OnTimeOut_Coroutine());
        
        buttonConfirm.gameObject.SetActive(false);
        buttonReturn.gameObject.SetActive(false);
        
        principalText.gameObject.SetActive(true);
        principalText.text = Languages.ConnectingNetworkConnectoToRoomGameplayText_Return();
		
		passwordInput.gameObject.SetActive(false);

        popupMultiplayerJoin.SetActive(false);
    }
	
	public void Reconnect()
	{
		AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CONFIRM_RECONNECT);
		
		principalText.color = defaultColor;
        invalidPassword = false;

        // Password rooms go back through Init to ask for the password again. Open rooms retry at
        // once with the same parameters and leave the join popup and password field as they are.
        if (passwordProtected)
        {
            Init();
        }
        else
        {
            buttonConfirm.gameObject.SetActive(false);
            buttonReturn.gameObject.SetActive(false);

            networkManager.ConnectToTheServer(roomNumberToConnect, map, passwordProtected, passwordInput.text);
            timeOutCoroutine = StartCoroutine(OnTimeOut_Coroutine());

            principalText.gameObject.SetActive(true);
            principalText.text = Languages.ConnectingNetworkConnectoToRoomGameplayText_Return();
        }
	}
	
	public void Cancel()
	{
		// Cleared so any OnFailedToConnect arriving after cancelling is ignored.
		if(tryingToConnect)
        {
            tryingToConnect = false;
        }

		AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_RECONNECT);

        // Stops the timeout and any pending failure or password coroutine, so none of them redraws
        // the popup after it is closed.
        StopAllCoroutines();
		
        principalText.gameObject.SetActive(false);
        buttonConfirm.gameObject.SetActive(false);
        buttonReturn.gameObject.SetActive(false);
        passwordInput.gameObject.SetActive(false);

        popupMultiplayerJoin.SetActive(true);

        // A NetworkManagerJoinGame must be in the scene, or the cast gives null and the next line
        // throws.
        NetworkManagerJoinGame networkManagerJoinGame = FindObjectOfType(typeof(NetworkManagerJoinGame)) as NetworkManagerJoinGame;
        networkManagerJoinGame.RefreshHostList();
    }
    
    private IEnumerator OnTimeOut_Coroutine()
    {
        yield return new WaitForSeconds(8);
        
        // Acts only if the client is still unconnected after 8 seconds. With the NAT coroutine's 2
        // and 4 second waits, Reconnect appears about 14 seconds after Connect.
        if (!Network.isClient)
        {
            StartCoroutine(OnNATPunchthroughFailed());
        }
    }
	
	private void OnFailedToConnect(NetworkConnectionError error)
	{
		// Errors outside an active attempt, such as after Cancel, are dropped and not sent to
		// analytics.
		if (tryingToConnect)
        {
            // The attempt has ended, so its timeout must not show the NAT failure over what follows.
            StopCoroutine(timeOutCoroutine);

            switch(error)
            {
                case NetworkConnectionError.ConnectionFailed:
			    {
				    // After an invalid password, ConnectionFailed does not show the generic
				    // failure; it only releases the waiting OnInvalidPassword.
				    if(!invalidPassword)
				    {
					    OnConnectionFailed();
				    }
				    else
				    {
					    connectionFailedInvalidPassword = true;
				    }
                }
                break;

                case NetworkConnectionError.TooManyConnectedPlayers:
                {
                    StartCoroutine(TooManyConnectedPlayers());
                }
                break;

                case NetworkConnectionError.NoError:
                {
                    StartCoroutine(OnNoError());
                }
                break;

                case NetworkConnectionError.InvalidPassword:
                {
                    invalidPassword = true;
                    StartCoroutine(OnInvalidPassword());
                }
                break;

                case NetworkConnectionError.NATPunchthroughFailed:
                {
                    StartCoroutine(OnNATPunchthroughFailed());
                }
                break;
            }

            // Every error in an active attempt is reported, including ones no case matches.
            AnalyticsManager.OnFailedToConnect(error.ToString());
        }
    }
	
    public void OnConnectionFailed()
	{
		principalText.text = Languages.ConnectionFailedNetworkConnectoToRoomGameplayText_Return();
		principalText.color = failedColor;
		
		// Confirm listeners are cleared before Reconnect is added, so one click runs Reconnect
		// once.
		buttonConfirm.onClick.RemoveAllListeners();
		buttonConfirm.gameObject.SetActive(true);
		buttonConfirmText.text = Languages.ButtonReconnectNetworkConnectoToRoomGameplayText_Return();
		
		buttonReturn.gameObject.SetActive(true);
		buttonReturnText.text = Languages.ButtonReturnNetworkConnectoToRoomGameplayText_Return();
		
		buttonConfirm.onClick.AddListener(() =>
		{
			Reconnect();
		});
	}
	
	private IEnumerator OnInvalidPassword()
	{
        // Polls once per frame until the matching ConnectionFailed has been seen. It then shows
        // the message for 2 seconds and reruns Init, which resets both flags and asks for the
        // password again.
        while (!connectionFailedInvalidPassword)
        {
            yield return null;
        }
		
		principalText.text = Languages.InvalidPasswordNetworkConnectoToRoomGameplayText_Return();
		principalText.color = failedColor;
		
		yield return new WaitForSeconds(2);
		
        Init();
    }
	
	private IEnumerator OnNATPunchthroughFailed()
	{
		// Waits 2 seconds, shows the message, waits 4 more, then offers Reconnect and Return.
		yield return new WaitForSeconds(2);
		principalText.text = Languages.RoomIsUnableToReceiveConnectionsNetworkConnectoToRoomGameplayText_Return();
		principalText.color = failedColor;
		
		yield return new WaitForSeconds(4);
		
		buttonConfirm.onClick.RemoveAllListeners();
		buttonConfirm.gameObject.SetActive(true);
		buttonConfirmText.text = Languages.ButtonReconnectNetworkConnectoToRoomGameplayText_Return();
		
		buttonReturn.gameObject.SetActive(true);
		buttonReturnText.text = Languages.ButtonReturnNetworkConnectoToRoomGameplayText_Return();
		
		buttonConfirm.onClick.AddListener(() =>
		{
			Reconnect();
		});
	}

    private IEnumerator TooManyConnectedPlayers()
    {
        // Same 2 then 4 second sequence as the NAT failure, with the room-full message.
        yield return new WaitForSeconds(2);

        principalText.text = Languages.TheRoomAreFullConnectionsNetworkConnectoToRoomGameplayText_Return();
        principalText.color = failedColor;

        yield return new WaitForSeconds(4);

        buttonConfirm.onClick.RemoveAllListeners();
        buttonConfirm.gameObject.SetActive(true);
        buttonConfirmText.text = Languages.ButtonReconnectNetworkConnectoToRoomGameplayText_Return();

        buttonReturn.gameObject.SetActive(true);
        buttonReturnText.text = Languages.ButtonReturnNetworkConnectoToRoomGameplayText_Return();

        buttonConfirm.onClick.AddListener(() =>
        {
            Reconnect();
        });
    }

    private IEnumerator OnNoError()
    {
        // NoError is handled like a failure, with 2 then 2 second waits and the generic failure
        // text.
        yield return new WaitForSeconds(2);

        principalText.text = Languages.ConnectionFailedNetworkConnectoToRoomGameplayText_Return();
        principalText.color = failedColor;

        yield return new WaitForSeconds(2);

        buttonConfirm.onClick.RemoveAllListeners();
        buttonConfirm.gameObject.SetActive(true);
        buttonConfirmText.text = Languages.ButtonReconnectNetworkConnectoToRoomGameplayText_Return();

        buttonReturn.gameObject.SetActive(true);
        buttonReturnText.text = Languages.ButtonReturnNetworkConnectoToRoomGameplayText_Return();

        buttonConfirm.onClick.AddListener(() =>
        {
            Reconnect();
        });
    }
}
