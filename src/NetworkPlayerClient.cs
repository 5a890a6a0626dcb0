/*
 * Serializable record of one networked player's ID, name and ready flag.
 */
using UnityEngine;

[System.Serializable]
public class NetworkPlayerClient
{
    #region VARIABLES

    public string playerNetworkID;
    public bool isReady;
    public string playerName;

    #endregion VARIABLES
}
