using UnityEngine;

/// <summary>
/// Instantiated from its prefab when a round or the master-server check starts (GameOfflineManager,
/// GameOnlineManager, NetworkMasterServerCheck). Its callers use no member of it. The licence check it is named
/// for is not part of these scripts: this class holds none and grants nothing.
/// </summary>
public class LicenseCheckManager : MonoBehaviour
{
}
