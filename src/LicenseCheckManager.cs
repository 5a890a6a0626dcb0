using UnityEngine;

/// <summary>
/// Instantiated from its prefab when a round or the master-server check starts (GameOfflineManager,
/// GameOnlineManager, NetworkMasterServerCheck). Its callers use no member of it.
/// </summary>
public class LicenseCheckManager : MonoBehaviour
{
}
