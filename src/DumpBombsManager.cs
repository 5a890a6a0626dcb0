/*
 * Three seconds after any bomb's pre-explosion timer ends, this destroys every child of this
 * object across the network, on the server only. Each such event starts its own delayed sweep.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DumpBombsManager : MonoBehaviour
{
    #region Loops
    private void Awake()
    {
        Bomb.OnTimeBeforeExplosionFinished += DestoyBombsInChild;
    }
    private void OnDestroy()
    {
        // The event is static, so unsubscribing here keeps it from calling into this destroyed
        // component.
        Bomb.OnTimeBeforeExplosionFinished -= DestoyBombsInChild;
    }
    #endregion

    private void DestoyBombsInChild(Bomb bomb)
    {
        StartCoroutine(DestroyBombs());
    }

    private IEnumerator DestroyBombs()
    {
        yield return new WaitForSeconds(3);
        foreach (Transform transformChild in this.transform)
        {
            if (Network.isServer)
            {
                Network.Destroy((transformChild.gameObject));
            }
        }
        System.GC.Collect();
    }

}
