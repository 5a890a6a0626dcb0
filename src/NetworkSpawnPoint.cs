using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Kept across scene loads. The server sends its ID to the other peers in Start, and a client waits
/// for it before recording its spawn pose.
/// </summary>
public class NetworkSpawnPoint : MonoBehaviour
{
    #region VARIABLES
    [SerializeField] NetworkView networkView; // Variável que serve para atribuir RPC em todos os clients.
    public string networkID; // Variável que carrega a id para o spawnpoint.
    public Vector3 spawnPosition; // Variável que carrega a posição da spawn point.
    public Quaternion spawnRotation; // Variável que carrega a rotação da spawnpoint.
    #endregion VARIABLES

    #region METHODS
    // Inicializando o método Awake antes do Strat.
    private void Awake()
    {
        // Instancia para que tudo que tenha como objeto pai seja mantido ativo.
        DontDestroyOnLoad(gameObject); // Serve para a referência lá na classe NetworkManager.
    }

    // Inicializando o método Start.
    private void Start()
    {
        if (Network.isServer)
        {
            networkView.RPC("OnlineGetSpawnPoint", RPCMode.OthersBuffered, networkID);
        }

        if (Network.isClient)
        {
            StartCoroutine(GetClientNetworkID_Coroutine());
        }
    }

    IEnumerator GetClientNetworkID_Coroutine()
    {
        // "0" means no ID has arrived yet; position and rotation are captured only after the RPC
        // changes it.
        while (networkID == "0")
        {
            yield return null;
            OnlineGetSpawnPoint(networkID);
        }

        spawnPosition = transform.position;
        spawnRotation = transform.rotation;
    }

    [RPC]
    void OnlineGetSpawnPoint(string newNetworkID)
    {
        networkID = newNetworkID;
    }
    #endregion METHODS  
}
