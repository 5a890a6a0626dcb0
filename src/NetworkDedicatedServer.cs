/*
 * Configures and launches a dedicated server in one of two modes taken from
 * DedicatedServerConfig.json. Start reads that file, parses its mode and either restores the setup
 * UI from static fields or loads the batch settings from the file into statics. It then restarts a
 * running server, starts the server at once in batch mode, or waits for the button in graphics
 * mode. The UI callbacks validate a custom room name or port and show or hide the start button.
 * OnClickStartServer saves the UI state into the statics and calls NetworkManager.StartServer. The
 * statics outlive this component, so a later Start can reuse them.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.IO;
using TMPro;

public class NetworkDedicatedServer : MonoBehaviour
{
    #region METHODS

    private void Awake()
    {
        
    }

    #endregion

    #region DEDICATED SERVER MODE TYPES

    public enum DedicatedServerModeTypes
    {
        RENDER_GRAPHICS,
        BATCH_MODE
    }
    /// <summary>
    /// Start overwrites this default with the mode named in the config file.
    /// </summary>
    public DedicatedServerModeTypes DedicatedServerModeType = DedicatedServerModeTypes.RENDER_GRAPHICS;

    #endregion

    #region VARIABLES

    #region RENDER

    /// <summary>
    /// These render-mode statics hold dropdown indexes and texts. OnClickStartServer writes them
    /// and Start reads them back into the UI, so a later scene load shows the last used setup.
    /// Before the first start they keep these defaults, or zero or null.
    /// </summary>
    static int maxPlayersRenderMode = 5;
    static int mapRenderMode;
    static int roomNameRenderMode;
    static int portRenderMode;
    /// <summary>
    /// This is an option index of dropDownMasterServerLocation, not a region value.
    /// </summary>
    static int ServerLocationRenderMode = 4;
    static string languageRenderMode;
    public static float timeRoundRenderMode = 120;
    public static bool useNatRenderMode = true;
    static string passwordRenderMode;
    static string roomNameCustomRenderMode;
    static string portCustomRenderMode;


    #endregion

    #region BATCH

    /// <summary>
    /// These are filled from the config file only on the first batch-mode Start, as guarded by
    /// firstTime.
    /// </summary>
    static int maxPlayersBatchMode;
    static int mapBatchMode;
    static string roomNameBatchMode;
    static int portBatchMode;
    static int ServerLocationBatchMode = 4;
    public static float timeRoundBatchMode = 120;
    static string languageBatchMode;
    public static bool useNatBatchMode = true;
    static string passwordBatchMode;

    #endregion

    [SerializeField]
    private NetworkManager networkManager;

    [SerializeField]
    private Dropdown dropDownMasterServerLocation;
    [SerializeField]
    private Dropdown dropDownMaxPlayers;
    [SerializeField]
    private Dropdown dropDownMap;
    [SerializeField]
    private Dropdown dropDownRoomName;
    [SerializeField]
    private Dropdown dropDownPort;
    [SerializeField]
    private Dropdown dropDownLanguage;
    [SerializeField]
    private Dropdown dropDownUseNat;

    [SerializeField]
    private TMP_InputField inputFieldName;
    [SerializeField]
    private TMP_InputField inputFieldPassword;
    [SerializeField]
    private TMP_InputField inputFieldPort;
    [SerializeField]
    private TMP_InputField inputTimeRound;


    [SerializeField]
    private bool roomNameOk;
    [SerializeField]
    private bool roomPortOk;

    [SerializeField]
    private Button buttonStartDedicatedServer;


    /// <summary>
    /// It is static, so the config is parsed into the batch statics at most once per process.
    /// </summary>
    public static bool firstTime;
    #endregion

    #region METHODS

    /// <summary>
    /// Start is a coroutine so it can wait one second between disconnecting and restarting a
    /// running server.
    /// </summary>
    private IEnumerator Start()
    {
        networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;

        Application.targetFrameRate = 30;

        // The config file sits in the folder above Application.dataPath. If it is missing,
        // File.OpenText throws and nothing after this line runs.
        string filePath = Path.Combine(Application.dataPath + "/../", "DedicatedServerConfig.json");
        string dataAsJson = string.Empty;

        using (StreamReader streamReader = File.OpenText(filePath))
        {
            string line = string.Empty;

            // Lines are joined without separators, which is harmless for JSON whitespace.
            while ((line = streamReader.ReadLine()) != null)
            {
                dataAsJson += line;
            }
        }

        if(PlayerPrefs.HasKey("m_LanguageSettingType")){
             dropDownLanguage.value = (int)GameSettings.LanguageSettingType;
        }
        else{ // AUTO KEY CREATE PLAYER PREFS
            GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.PORTUGUESE;
        }


        DedicatedServerConfigJson dedicatedServerConfigJson = dataAsJson.ToGetDedicatedServerConfigJson();
        // Enum.Parse is case-sensitive and throws unless the text exactly matches RENDER_GRAPHICS
        // or BATCH_MODE.
        DedicatedServerModeType = (DedicatedServerModeTypes)System.Enum.Parse(typeof(DedicatedServerModeTypes), dedicatedServerConfigJson.dedicatedservermodetype);

        switch (DedicatedServerModeType)
        {
            case DedicatedServerModeTypes.RENDER_GRAPHICS:

                dropDownMasterServerLocation.value = ServerLocationRenderMode;

                dropDownMaxPlayers.value = maxPlayersRenderMode;

                // The custom texts are null until the first OnClickStartServer, so they fall back
                // to empty fields.
                inputFieldName.text = roomNameCustomRenderMode ?? string.Empty;
                inputFieldPort.text = portCustomRenderMode ?? string.Empty;

                dropDownMap.value = mapRenderMode;

                dropDownRoomName.value = roomNameRenderMode;

                dropDownPort.value = portRenderMode;

                inputTimeRound.text = timeRoundRenderMode.ToString();
                // Option 0 means NAT on and option 1 means off, the same mapping
                // OnClickStartServer reads back.
                dropDownUseNat.value = (useNatRenderMode == true) ? 0 : 1;

                inputFieldPassword.text = passwordRenderMode != null ? passwordRenderMode : string.Empty;

                break;

            case DedicatedServerModeTypes.BATCH_MODE:
                {
                    if (firstTime == false)
                    {
                        firstTime = true;

                        // int.Parse throws on any non-numeric config value. That aborts Start
                        // after firstTime is already true, so a later Start would skip loading.
                        ServerLocationBatchMode = int.Parse(dedicatedServerConfigJson.serverlocation);
                        maxPlayersBatchMode = int.Parse(dedicatedServerConfigJson.maxplayers);
                        mapBatchMode = int.Parse(dedicatedServerConfigJson.map);
                        roomNameBatchMode = dedicatedServerConfigJson.roomname;
                        portBatchMode = int.Parse(dedicatedServerConfigJson.port);
                        timeRoundRenderMode = int.Parse(dedicatedServerConfigJson.timeround);
                        languageBatchMode = dedicatedServerConfigJson.language;
                        useNatBatchMode = dedicatedServerConfigJson.usenat;
                        passwordBatchMode = dedicatedServerConfigJson.password;

                        // The language text must match a LanguageSettingTypes member name exactly.
                        GameSettings.LanguageSettingType = (GameSettings.LanguageSettingTypes)System.Enum.Parse(typeof(GameSettings.LanguageSettingTypes), languageBatchMode);
                    }

                    // The stored location index is cast straight to a region, so the config number
                    // must follow the enum order.
                    networkManager.MasterServerRegionType = (NetworkManager.MasterServerRegionTypes)ServerLocationBatchMode;

                }
                break;
        }

        // When this instance is already hosting, it is torn down and restarted with the stored
        // settings after a one-second pause.
        if (Network.isServer)
        {
            networkManager.Disconnect();

            yield return new WaitForSeconds(1F);

            OnClickStartServer();
        }
        else
        {
            switch (DedicatedServerModeType)
            {

                case DedicatedServerModeTypes.RENDER_GRAPHICS:
                    {
                        // Graphics mode waits for the user to press the start button.
                        yield break;
                    }

                case DedicatedServerModeTypes.BATCH_MODE:
                    {
                        // Batch mode starts unattended with the values loaded from the config.
                        OnClickStartServer();
                    }
                    break;
            }
        }
    }// END START

    public void OnDropDownLanguageChange()
    {
        // The dropdown index is cast directly, so the option order must match
        // LanguageSettingTypes.
        GameSettings.LanguageSettingType = (GameSettings.LanguageSettingTypes)dropDownLanguage.value;
    }

    public void OnDropDownMasterServerLocationChange()
    {
        networkManager.MasterServerRegionType = (NetworkManager.MasterServerRegionTypes)dropDownMasterServerLocation.value;
    }

    public void OnDropDownRoomNameChange()
    {
        // Choosing the CUSTOM option swaps the dropdown for a free-text field and hides the start
        // button until OnEndEditInputFieldRoomNameOrPort approves the input.
        if (dropDownRoomName.options[dropDownRoomName.value].text == "CUSTOM")
        {
            dropDownRoomName.gameObject.SetActive(false);
            inputFieldName.gameObject.SetActive(true);
            roomNameOk = false;
            buttonStartDedicatedServer.gameObject.SetActive(false);
        }
    }

    public void OnDropDownPortChange()
    {
        if (dropDownPort.options[dropDownPort.value].text == "CUSTOM")
        {
            dropDownPort.gameObject.SetActive(false);
            inputFieldPort.gameObject.SetActive(true);
            roomPortOk = false;
            buttonStartDedicatedServer.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A custom name needs more than 4 characters and a custom port exactly 5; for example "7777"
    /// is rejected while "25000" passes. The button is shown only when both checks pass, and a
    /// non-custom choice counts as valid.
    /// </summary>
    public void OnEndEditInputFieldRoomNameOrPort()
    {
        if (dropDownRoomName.options[dropDownRoomName.value].text == "CUSTOM")
        {
            if (inputFieldName.text.Length > 4)
            {
                roomNameOk = true;
            }
            else
            {
                roomNameOk = false;
            }
        }
        else
        {
            roomNameOk = true;
        }

        //================================

        if (dropDownPort.options[dropDownPort.value].text == "CUSTOM")
        {
            if (inputFieldPort.text.Length == 5)
            {
                roomPortOk = true;
            }
            else
            {
                roomPortOk = false;
            }
        }
        else
        {
            roomPortOk = true;
        }

        if (roomPortOk && roomNameOk)
        {
            buttonStartDedicatedServer.gameObject.SetActive(true);
        }
        else
        {
            buttonStartDedicatedServer.gameObject.SetActive(false);
        }
    }


    public void OnEndEditInputFieldPassword()
    {
        passwordRenderMode = inputFieldPassword.text;
    }

    /// <summary>
    /// TryParse leaves 0 on failure, so empty, non-numeric or small values are clamped to 120: "90"
    /// becomes 120, while "300" stays 300.
    /// </summary>
    public void OnEndEditInputTimeRound()
    {
        int timeRound;
        int.TryParse(inputTimeRound.text, out timeRound);
        timeRoundRenderMode = timeRound;

        if (timeRoundRenderMode < 120 || string.IsNullOrEmpty(inputTimeRound.text))
        {
            timeRoundRenderMode = 120;
            inputTimeRound.text = timeRoundRenderMode.ToString();
        }
    }

    public void OnClickStartServer()
    {
        // The frame rate is set again because OnClickStartServer can also be called from the
        // button, not only from Start.
        Application.targetFrameRate = 30;

        networkManager.ServerType = NetworkManager.ServerTypes.DEDICATED_SERVER;

        switch (DedicatedServerModeType)
        {
            case DedicatedServerModeTypes.RENDER_GRAPHICS:

                // The UI state is saved to the statics first so that Start can restore it after a
                // reload.
                ServerLocationRenderMode = dropDownMasterServerLocation.value;
                maxPlayersRenderMode = dropDownMaxPlayers.value;
                roomNameRenderMode = dropDownRoomName.value;
                portRenderMode = dropDownPort.value;
                roomNameCustomRenderMode = inputFieldName.text;
                portCustomRenderMode = inputFieldPort.text;

                mapRenderMode = dropDownMap.value;

                languageRenderMode = dropDownLanguage.ToString();
                useNatRenderMode = (dropDownUseNat.value == 0) ? true : false;
                networkManager.useNat = (dropDownUseNat.value == 0) ? true : false;

                // The name and port come from the input fields when CUSTOM is selected, otherwise
                // from the selected option text. int.Parse throws if that text is not a number.
                // The password is whatever OnEndEditInputFieldPassword last stored, null if it
                // never ran.
                networkManager.StartServer(dropDownMaxPlayers.value,
                                    (dropDownRoomName.options[dropDownRoomName.value].text == "CUSTOM") ? inputFieldName.text : dropDownRoomName.options[dropDownRoomName.value].text,
                                                                           dropDownMap.value,
                                                                           (dropDownPort.options[dropDownPort.value].text == "CUSTOM") ? int.Parse(inputFieldPort.text) : int.Parse(dropDownPort.options[dropDownPort.value].text),
                                                                           passwordRenderMode);                
                break;

            case DedicatedServerModeTypes.BATCH_MODE:

                // Batch mode uses only the statics loaded from the config, not the UI controls.
                networkManager.useNat = useNatBatchMode;

                networkManager.StartServer(maxPlayersBatchMode,
                                      roomNameBatchMode,
                                      mapBatchMode,
                                           portBatchMode
                                      ,passwordBatchMode
                                     );
                break;
        }
    }

    #endregion

    
}
