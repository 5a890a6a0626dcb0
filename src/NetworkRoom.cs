using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One entry in the room list. Start sets the icon, colours and texts, and starts a single ping.
/// The join button passes this room's values to NetworkConnectToRoom.
/// </summary>
public class NetworkRoom : MonoBehaviour
{
    #region VARIABLES
    /// <summary>
    /// Index 1 colours dedicated-server rows and index 2 marks a full room; at least three entries
    /// are needed.
    /// </summary>
    [SerializeField] private Color[] variableColors;
    // Variáveis que definem os índices da sala que o jogador irá entrar.
    public string roomID; // ID da sala, movida pra dentro do banco de dados.
    public int roomNumber; // O index da sala.
    public string roomName; // Nome da sala, movido pra dentro do banco de dados.
    public int maxPlayers; // Num maximo de jogdores da sala, movido pra dentro do banco de dados.
    public bool isDedicatedServer; // A sala está em um servidor dedicado?
    public int connectedPlayers; // Variável que atualiza o número de jogadores na sala.
    /// <summary>
    /// Cast to MAP in Start; a number with no MAP member is shown as the bare number.
    /// </summary>
    public int map; // Mapa do jogo.
    public bool passwordProtected; // Senha da sala, movido pra dentro do banco de dados.
    [SerializeField] Image connectButton; // Botão que irá conectar a sala - IconsConnection: 0 tedd-bear, 1 joystick, 2 pc.
    /// <summary>
    /// Index 0 is locked, 1 is normal, 2 is dedicated.
    /// </summary>
    [SerializeField] Sprite[] connectionIcon; // IconsConnection: 0 tedd-bear, 1 joystick, 2 pc.

    // Variável que serve para "que minigame é essa sala?".
    [SerializeField] public MAP mapToLoad;

    // Variável que armazena o ip do servidor da sala.
    [SerializeField] public string ip;

    // Esse enum serve para diferir os mapas.
    public enum MAP
    {
        /// <summary>
        /// These numbers are what map carries and what is sent on join, so renumbering changes
        /// which map a room means.
        /// </summary>
        BLOCKS_BLUE = 0,
        FARM_TOON = 1,
        POLAR_TREES = 2,
        GARDEN_MUSHROOM = 3,
        CLASSIC_KART = 4,
        CLASSIC_BOMBER = 5,
        BLOCKS_PINK = 6,
        FARM_RAIN = 7,
    }

    public TextMeshProUGUI roomNameText;
    public TextMeshProUGUI playersText;
    public TextMeshProUGUI mapText;
    public TextMeshProUGUI pingText;
    public Button joinButton;

    // Caminho da script Network Connect To Room.
    [SerializeField] NetworkConnectToRoom networkConnectToRoom;

    // Variavel booleana para quando o primeiro jogador atualizar a sala, não ficar puxando as animações de sprit.
    bool scalePlayerAfterFirstTime;

    #endregion VARIABLES

    #region METHODS
    // Inicializando o método start.
    private void Start()
    {
        // Início dos ícones das salas.
        // Caso true (senha verdadeira, room locked) muda a sprite de connectButton para o joystick trancado.
        if (passwordProtected)
        {
            // Checked before isDedicatedServer, so a locked dedicated room shows the lock icon.
            connectButton.sprite = connectionIcon[0];
        }
        // Caso seja um servidor dedicado, usa o ícone do pc.
        else if (isDedicatedServer)
        {
            connectButton.sprite = connectionIcon[2];
        }
        // Caso false: nenhuma das duas de cima (servidor player e sem senha) deixa a figura do joystick normal. 
        else
        {
            connectButton.sprite = connectionIcon[1];
        }
        // Fim dos ícones das salas.

        // Faz as cores do texto mudarem se ele for de fato um servidor dedicado.
        if (isDedicatedServer)
        {
            roomNameText.color = variableColors[1];
            playersText.color = variableColors[1];
            mapText.color = variableColors[1];
        }

        // Atribui ^mapToLoad o valor de ^map.
        mapToLoad = (MAP)map;

        // Atribui para texto de ^roomNameText - Nome da roomName.
        roomNameText.text = roomName;

        // Atualiza os jogadores da sala.
        UpdateConnectedPlayers();

        // Atribui para texto de ^mapText - Texto de "mapToLoad" - (MAP) map.
        mapText.text = mapToLoad.ToString();

        // A variável ^joinButton irá esperar o dispatch do método OnClickJoinButton.
        joinButton.onClick.AddListener(() => { OnClickJoinButton(); });

        // Executa a corotina de pingar o servidor com o endereço dele.
        StartCoroutine(GetPing(ip));
    }

    /// <summary>
    /// Atualiza os jogadores online na sala.
    /// </summary>
    [ContextMenu("Update Connected Players")]
    public void UpdateConnectedPlayers()
    {
        // Caso true, atribui o texto de "connectedPlayers" / "maxPlayers".
        if (connectedPlayers < maxPlayers)
        {
            // Dedicated servers subtract one from both counts, so 3 connected of 9 shows 2/8.
            playersText.text = !isDedicatedServer ? connectedPlayers.ToString() + "/" + maxPlayers.ToString() : (connectedPlayers - 1).ToString() + "/" + (maxPlayers - 1).ToString();
        }
        else
        {
            // At or over capacity the connected count is shown on both sides, so 5 of 4 shows 5/5.
            // The full colour is not reset if the count later drops.
            playersText.text = !isDedicatedServer ? connectedPlayers.ToString() + "/" + connectedPlayers.ToString() : (connectedPlayers - 1).ToString() + "/" + (connectedPlayers - 1).ToString();
            playersText.color = variableColors[2];
        }

        // Caso true, não faz a animação com o comp do texto.
        if (!scalePlayerAfterFirstTime)
        {
            // The first call, from Start, only sets the flag; later calls pulse the text.
            scalePlayerAfterFirstTime = true;
        }
        // Caso false, executa um efeito de crescimento no texto ao entrar um jogador a mais.
        else
        {
            // Efeito tween de 1.5 por 0.2 segundos na ^playersText.
            Tween scalePlayersCompleted = playersText.transform.DOScale(1.5f, 0.2f);

            // Ao terminar de executar o efeito, dispacha o OnCompleteScalePlayerTextEffect.
            scalePlayersCompleted.OnComplete(OnCompleteScalePlayerTextEffect);
        }
    }

    /// <summary>
    /// Returns the pulse to normal size, so a full pulse takes 0.4 seconds.
    /// </summary>
    void OnCompleteScalePlayerTextEffect()
    {
        playersText.transform.DOScale(1, 0.2f);
    }

    /// <summary>
    /// Sends a fresh Ping on each pass and reads it only after the wait: 2 seconds the first time,
    /// 8 after that. The loop ends at the first finished ping, so the value is never refreshed
    /// afterwards. Colours: up to 60 ms is green, 61 to 94 is yellow, 95 and above is red.
    /// </summary>
    IEnumerator GetPing(string ipAdress)
    {
        // Cria o parâmetro para o while.
        bool pingAnswered = false;

        // Parâmetro para preservar uma mudança de tempo para ping.
        bool firstWaitDone = false;

        // Início do loop que vai peguntar para o servidor se ele está respondendo.
        while (!pingAnswered)
        {
            // Instancia uma variável que serve para pingar e pegar o IP conforme os parâmetros.
            Ping ping = new Ping(ipAdress);

            // Caso true, use o WaitForSeconds de 2 segundos.
            if (!firstWaitDone)
            {
                yield return new WaitForSeconds(2);
            }
            // Caso false, use o WaitForSeconds de 8 segundos.
            else
            {
                // A ping still pending after the wait is dropped, and the next pass starts a new
                // one.
                yield return new WaitForSeconds(8);
            }


            // A partir de agora as próximas esperas serão mais longas.
            firstWaitDone = true;

            // Começo do If da verificação de se o servidor realmente respondeu.
            if (ping.isDone)
            {
                // Caso o servidor tenha respondido, atribui true pro parâmetro e o loop se anula.
                pingAnswered = true;

                // Verifica se o servidor tem um delay bom, colocando o ping de texto em verde.
                if (ping.time <= 60)
                {
                    // Atribui para ^pintText - Cor verde.
                    pingText.color = new Color(0f, 0.74f, 0.21f, 1f);
                }

                // Verifica se o servidor tem um delay médio, colocando o ping de texto em amarelo.
                if (ping.time > 60 && ping.time < 95)
                {
                    // Atribui para ^pintText - Cor amarela.
                    pingText.color = new Color(1f, 1f, 0f, 1f);
                };

                // Verifica se o servidor tem um delay alto, colocando o ping de texto em vermelho.
                if (ping.time >= 95)
                {
                    // Atribui para ^pintText - Cor vermelha.
                    pingText.color = new Color(1f, 0f, 0f, 1f);
                }

                // Atribui para ^pingText - Ping do ping.time.
                pingText.text = ping.time.ToString() + "ms";
            }
            // Caso o ping não retorne nada, nem tente mudar a cor porque não existe, e coloca um - no texto.
            else
            {
                // Atribui para ^pintText - "-" ("-" porque não retornou nada ainda).
                pingText.text = "-";
            }
        }
    }

    // Inicializando o método OnClickJoinButton.
    void OnClickJoinButton()
    {
        // Reset before the join parameters are handed over. The analytics call below sends the raw
        // counts rather than the dedicated-adjusted text. It also sends the ping text as shown,
        // which may still be "-".
        GameSettings.ServerType = GameSettings.ServerTypes.NONE;

        // A variável manager irá procurar e igualar ao tipo Network Manager.
        NetworkManager manager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;

        // Atribui ^networkRoom de NetworkManager igual a networkRoom.
        manager.networkRoom = this;

        // Envia para networkConnectToRoom os parâmetros da sala.
        networkConnectToRoom.ReceiveRoomParameters(roomNumber, map, passwordProtected, isDedicatedServer);

        // Envia para o analytics que entrou em uma sala.
        AnalyticsManager.ConnectMultiplayerRoom(roomName, connectedPlayers + "/" + maxPlayers, map.ToString(), pingText.text, passwordProtected.ToString());

    }

    #endregion METHODS
}
