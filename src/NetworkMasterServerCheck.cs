using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gatekeeper for the lobby: room creation and search stay disabled until the selected master
/// server region reports online. Results are cached per region in a static array, so returning to a
/// region that already answered online skips the network test.
/// </summary>
public class NetworkMasterServerCheck : MonoBehaviour
{
    #region VARIABLES

    [SerializeField] LicenseCheckManager licenseCheckManagerPrefab;
    [SerializeField] NetworkManager networkManager;
    [SerializeField] Button addRoomButton;
    [SerializeField] Button findRoomButton;
    [SerializeField] Button changeMasterServerButton;
    /// <summary>
    /// Indexed by the raw enum value (3 to 5), so it needs at least six entries; indices 0 to 2 are
    /// not read here.
    /// </summary>
    [SerializeField] Sprite[] masterServerSprites;
    [SerializeField] Image masterServerRegionRight;
    [SerializeField] Image masterServerRegionLeft;
    [SerializeField] TextMeshProUGUI masterServerStatusText;    
    /// <summary>
    /// Index 0 is used for a failure or no connection, 1 while checking, 2 when online; at least
    /// three entries are required.
    /// </summary>
    [SerializeField] Color[] masterServerTextStatusColor;
    /// <summary>
    /// Set only by MasterServerResponse; cleared at the start of every check and on every swipe.
    /// </summary>
    [SerializeField] bool masterServerIsOnline;
    [SerializeField] TextMeshProUGUI gameVersionText;
    [SerializeField] TextMeshProUGUI playersOnlineText;
    [SerializeField] TextMeshProUGUI warningMsgText;

    [SerializeField] private MasterServerRegionTypes m_MasterServerRegionType;
    public MasterServerRegionTypes MasterServerRegionType
    {
        get { return m_MasterServerRegionType; }
        set
        {
            // Reassigning the same region does nothing, so no disconnect happens.
            if (m_MasterServerRegionType == value)
            {
                return;
            }
            m_MasterServerRegionType = value;
            // A real change always drops the current connection first. This includes the
            // assignment in Awake when the inspector value differs from GameSettings.
            networkManager.Disconnect();
            // The enum cast keeps the number, so both enums must give each region the same value.
            GameSettings.MasterServerRegionType = (GameSettings.MasterServerRegionTypes)MasterServerRegionType;
        }
    }

    /// <summary>
    /// Values start at 3 and are used directly as array indices. OnSwipeMasterServerRegion
    /// takes OFFICIAL_NORVERO_USA and OFFICIAL_NORVERO_ENG as the ends of the cycle, so adding a
    /// region means updating those ends and the neighbour wrap checks.
    /// </summary>
    public enum MasterServerRegionTypes
    {
        OFFICIAL_NORVERO_USA = 3,
        OFFICIAL_NORVERO_BRA = 4,
        OFFICIAL_NORVERO_ENG = 5,
    }

    /// <summary>
    /// Static, so cached results outlive this component for the whole session. It is sized as the
    /// max enum value plus one, here 6, so any region value indexes it directly.
    /// </summary>
    [SerializeField] static bool[] currentMasterServerIsOnline;

    #endregion VARIABLES

    #region METHODS
    // Inicializando o método Awake.
    void Awake()
    {
        // Checando se o currentMasterServerIsOnline é null.
        if (currentMasterServerIsOnline == null)
        {
            // Atribuindo currentMasterServerIsOnline a variavel ^currentMasterServerIsOnline criando seu número máximo possivel (no caso, o botão de máquina mais elevado) criando um novo array booleano. Ps: O get type serve para saber o maior número do enum (tipo de botões).
            currentMasterServerIsOnline = new bool[System.Enum.GetValues(typeof(MasterServerRegionTypes)).Cast<int>().Max() + 1];
        }

        // A variável networkManager irá procurar e igualar ao tipo Network Manager.
        networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;

        // Iniciando o delegate MasterServerResponse_Action do tipo System.Action<bool>();
        NetworkManager.MasterServerResponse_Action += MasterServerResponse;

        // Atribuindo a variavel addRoomButton Button interatividade = false.
        addRoomButton.interactable = false;
        // Atribuindo a variavel findRoomButton Button interatividade = false.
        findRoomButton.interactable = false;

        changeMasterServerButton.onClick.AddListener(() => { OnClickChangeMasterServerButton(); });

        // Atribui para a variável global MasterServer, a variável MasterServerType.
        MasterServerRegionType = (MasterServerRegionTypes)GameSettings.MasterServerRegionType;

        // Atribui para a rede o tipo (região) do servidor mestre que o jogador selecionar nas configurações.
        networkManager.MasterServerRegionType = (NetworkManager.MasterServerRegionTypes)MasterServerRegionType;

        // Atribui para variável sprite (botão) do próximo e anterior a respectiva sprite.
        changeMasterServerButton.image.sprite = masterServerSprites[(int)MasterServerRegionType];
        // Neighbour previews wrap around: for region 5 the right preview shows 3, and for region 3
        // the left one shows 5. For region 4 they show 5 and 3.
        masterServerRegionRight.sprite = masterServerSprites[(int)MasterServerRegionType >= (int)MasterServerRegionTypes.OFFICIAL_NORVERO_ENG ? (int)MasterServerRegionTypes.OFFICIAL_NORVERO_USA : (int)MasterServerRegionType + 1];
        masterServerRegionLeft.sprite = masterServerSprites[(int)MasterServerRegionType <= (int)MasterServerRegionTypes.OFFICIAL_NORVERO_USA ? (int)MasterServerRegionTypes.OFFICIAL_NORVERO_ENG : (int)MasterServerRegionType - 1];
    
        // Faz o efeito tween na troca dos botões.
        DoTweenNextAndPreviousMasterServer();

        // Static event; it is unsubscribed in OnDestroy.
        PrincipalMenuManager.OnGetInitalGameInformationsDatabase_Action += OnReceiveGameInitialInformationsDatabase;
    }

    void OnReceiveGameInitialInformationsDatabase(string gameVersion, int playersOnline, string warningMsg)
    {
        gameVersionText.gameObject.SetActive(true);
        gameVersionText.text = gameVersion;

        playersOnlineText.text = Languages.PlayersOnlineText_Return() + playersOnline.ToString();

        // The warning is only ever shown here, never hidden, so an empty message leaves an earlier
        // one visible.
        if(!string.IsNullOrEmpty(warningMsg))
        {
            warningMsgText.gameObject.SetActive(true);
            warningMsgText.text = warningMsg;
        }
    }

    void OnClickChangeMasterServerButton()
    {
        // Clicking only retries a failed check; once online, clicks do nothing.
        if (changeMasterServerButton.interactable && !masterServerIsOnline) // Só executa se o botão estiver interativo e o servidor ainda não estiver online.
        {
            StartCoroutine(CallMasterServerTestConnection_Coroutine()); // Começa co processo de chamar a rotina de testar a conexão com o servidor.
        }
    }

    [SerializeField] int actualValue;
    /// <summary>
    /// A left swipe moves up and a right swipe moves down, each wrapping between 3 and 5. From 4 a
    /// left swipe gives 5, from 5 it gives 3, and from 3 a right swipe gives 5. The online flag is
    /// cleared before the region changes, and the setter then disconnects, so the new region is
    /// tested again unless it is cached as online.
    /// </summary>
    public void OnSwipeMasterServerRegion(bool isSwipeRight)
    {
        // Ignored while a check runs, because the check disables this button until a response
        // arrives.
        if (changeMasterServerButton.IsInteractable())
        {
            // Armazena em "actualValue" o salor da batida anterior.
            actualValue = (int)MasterServerRegionType;

            // Caso true, a batida é necessariamente ao ládo esquerdo.
            if (!isSwipeRight)
            {
                // Checa se o valor está no valor máximo.
                if (actualValue == (int)MasterServerRegionTypes.OFFICIAL_NORVERO_ENG)
                {
                    // Caso true, ele volta para o valor minimo.
                    actualValue = (int)MasterServerRegionTypes.OFFICIAL_NORVERO_USA;
                }
                // E caso false, apenas soma um no valor do tipo do servidor.
                else
                {
                    actualValue++;
                }
            }

            // Caso false, a batida foi necessariamente a direita.
            else
            {
                // Se estiver no valor minimo, muda o valor para máximo.
                if (actualValue == (int)MasterServerRegionTypes.OFFICIAL_NORVERO_USA)
                {
                    // Vai para o valor máximo.
                    actualValue = (int)MasterServerRegionTypes.OFFICIAL_NORVERO_ENG;
                }
                // Caso contrário, apenas subtrai um no valor do tipo do servidor.
                else
                {
                    actualValue--;
                }
            }

            // Atribui para variável sprite (botão) do próximo e anterior a respectiva sprite.
            changeMasterServerButton.image.sprite = masterServerSprites[actualValue];
            masterServerRegionRight.sprite = masterServerSprites[actualValue >= (int)MasterServerRegionTypes.OFFICIAL_NORVERO_ENG ? (int)MasterServerRegionTypes.OFFICIAL_NORVERO_USA : actualValue + 1];
            masterServerRegionLeft.sprite = masterServerSprites[actualValue <= (int)MasterServerRegionTypes.OFFICIAL_NORVERO_USA ? (int)MasterServerRegionTypes.OFFICIAL_NORVERO_ENG : actualValue - 1];

            // Faz o efeito tween na troca dos botões.
            DoTweenNextAndPreviousMasterServer();

            // Atribui o valor de false para variável masterServerIsOnline.
            masterServerIsOnline = false;

            // Atribui para variável local o valor do servidor na base do enum la em cima.
            MasterServerRegionType = (MasterServerRegionTypes)actualValue;

            // Atribui para a rede o tipo (região) do servidor mestre que o jogador selecionar nas configurações.
            networkManager.MasterServerRegionType = (NetworkManager.MasterServerRegionTypes)MasterServerRegionType;

            // Começa co processo de chamar a rotina de testar a conexão com o servidor.
            StartCoroutine(CallMasterServerTestConnection_Coroutine());
        }
    }

    // Criando o método DoTweenNextAndPreviousMasterServer.
    void DoTweenNextAndPreviousMasterServer()
    {
        // A variavel masterServerRegionRight irá da um DoMove no eixo x com aceleração linear e loop em Yoyo.
        masterServerRegionRight.transform.DOLocalMoveX(200, 0.2f, false).SetLoops(2, LoopType.Yoyo).SetEase(Ease.Linear);

        // A variavel masterServerRegionLeft irá da um DoMove no eixo x com aceleração linear e loop em Yoyo.
        masterServerRegionLeft.transform.DOLocalMoveX(-200, 0.2f, false).SetLoops(2, LoopType.Yoyo).SetEase(Ease.Linear);

        // A variavel changeMasterServerButton irá da um DoScale com aceleração linear e loop em Yoyo.
        changeMasterServerButton.transform.DOScale(0, 0.1f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.Linear);
    }

    // Criando mecanismo de quando for requisitado ele começa a a esacanear o Master Server.
    private void OnEnable()
    {
        // Começa co processo de chamar a rotina de testar a conexão com o servidor.
        StartCoroutine(CallMasterServerTestConnection_Coroutine());
    }

    // Criando a rotina que chama a rotina de testar a conexão com o servidor.
    IEnumerator CallMasterServerTestConnection_Coroutine()
    {
        // Atribui o valor falso para variavel masterServerIsOnline.
        masterServerIsOnline = false;
        // Desativa interação com o botão addRoom
        addRoomButton.interactable = false;
        // Desativa interação com o botão findRoom
        findRoomButton.interactable = false;

        // Caso o jogador conseguir se conectar com a internet, tanto pelo wifi, quanto pelo pelo data, active true.
        if (Network.player.ipAddress != "0.0.0.0")
        {
            // Desativa HandlerUI.
            changeMasterServerButton.GetComponent<HandlerUI>().enabled = false;
            // Atribui para masterServerStatusText - Cor da array masterServerTextStatusColor da posição 1.
            masterServerStatusText.color = masterServerTextStatusColor[1];
            // Desativa interatividade com o botão de alterar máquina.
            changeMasterServerButton.interactable = false;
            // Atribui para masterServerStatusText - Atribui a texto de progresso da configuração da máquina.
            masterServerStatusText.text = Languages.CheckingMasterServerText_Return();

            // A variável networkManager irá procurar e igualar ao tipo Network Manager.
            networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;

            // Presse ^yieldInstruction por 1 segundos para em seguida fazer a requisição.
            yield return new WaitForSeconds(1);

            // A new instance is created on every check that gets past the wait.
            Instantiate(licenseCheckManagerPrefab);

            // Only cached successes skip the test; a region last seen failing is always tested
            // again.
            if (currentMasterServerIsOnline[(int)MasterServerRegionType])
            {
                MasterServerResponse(true); // Renova o MasterServerResponse novamente, reiniciando suas variações.
            }
            else
            {
                // Começa co processo de chamar a rotina de testar a conexão com o servidor.
                StartCoroutine(networkManager.TestMasterServerConnection());
            }
        }

        // Caso o jogador não conseguir se conetar com internet.
        else
        {
            // Desativa HandlerUI.
            changeMasterServerButton.GetComponent<HandlerUI>().enabled = false;
            // Atribui para masterServerStatusText - Cor da array masterServerTextStatusColor da posição 0.
            masterServerStatusText.color = masterServerTextStatusColor[0];
            // Atribui para masterServerStatusText - Atribui texto de "ativar WIfi ou Dados móveis"
            masterServerStatusText.text = Languages.EnableWifiOrMobileDataMasterServerCheckText_Return();
            
            // Atribui para changeMasterServerButton - Interatividade = verdadeiro.
            changeMasterServerButton.interactable = true; // Caso o jogador silencie a conexão do servidor, logo em seguida o jogador não pode ficar bloqueado no botão de alterar servidor!
        }
    }

    /// <summary>
    /// The events are static, so without removing these handlers they would keep calling into this
    /// destroyed component.
    /// </summary>
    void OnDestroy()
    {
        NetworkManager.MasterServerResponse_Action -= MasterServerResponse;
        PrincipalMenuManager.OnGetInitalGameInformationsDatabase_Action -= OnReceiveGameInitialInformationsDatabase;
    }

    /// <summary>
    /// Recebe a resposta do servidor mestre.
    /// </summary>
    /// <param name="isOnline">Passa se o jogador está online.</param>
    public void MasterServerResponse(bool isOnline)
    {
        // Re-enabled for both outcomes so the player can switch region after a failure.
        changeMasterServerButton.interactable = true; // Caso o jogador clilar na troca de servidor em "COMPLICACAO NO SERVIDOR" antes que leia as configurações da máquina...

        // Atribui para variavel masterServerIsOnline.
        masterServerIsOnline = isOnline;

        // Caso o jogador conseguir se conectar a maquina, mostra o status em verde e habilita a criação e a busca de salas.
        if (isOnline)
        {
            // Atribui para masterServerStatusText - O texto de máquina configurado com sucesso.
            masterServerStatusText.text = Languages.OnlineMasterServerCheckText_Return();
            // Ativa interação com o botão addRoom.
            addRoomButton.interactable = true;
            // Ativa interação com o botão findRoom.
            findRoomButton.interactable = true;

            // Atribui para masterServerStatusText a cor da array masterServerTextStatusColor da posição 2.
            masterServerStatusText.color = masterServerTextStatusColor[2];

            // Na array variável que está contabilizando os servidores que estão online, atribui o valor positivo para aquele server da posição respectivo (posição can estiver ligada "on").
            currentMasterServerIsOnline[(int)MasterServerRegionType] = true;
        }

        // Caso o jogador não conseguir se conectar a maquina, mostra o status em vermelho.
        else
        {
            // Atribui para masterServerStatusText - O texto de tenta mudar de servidor.
            masterServerStatusText.text = Languages.CouldNotPossibleToComunicateWithCurrentMasterServerText_Return();

            // Atribui para masterServerStatusText a cor da array masterServerTextStatusColor da posição 0.
            masterServerStatusText.color = masterServerTextStatusColor[0];

            // Na array variável que está contabilizando os servidores que estão online, atribui o valor negativo para aquele server da posição respectivo (posição can estiver desligada "off").
            currentMasterServerIsOnline[(int)MasterServerRegionType] = false;
        }
        // HandlerUI was disabled when the check began; it comes back only here or on the
        // no-connection path.
        changeMasterServerButton.GetComponent<HandlerUI>().enabled = true;

        // A peer that is still hosting when a response comes in is disconnected.
        if (Network.isServer)
        {
            networkManager.Disconnect();
        }
    }
    #endregion METHODS
}
