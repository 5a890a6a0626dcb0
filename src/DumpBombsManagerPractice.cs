/*
 * Waits three seconds after any bomb's OnTimeBeforeExplosionFinished event, then destroys every
 * child of this object and forces a garbage collection.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DumpBombsManagerPractice : MonoBehaviour

{
    private void Awake()
    {
        BombPractice.OnTimeBeforeExplosionFinished += DestoyBombsInChild;
    }

    private void OnDestroy()
    {
        BombPractice.OnTimeBeforeExplosionFinished -= DestoyBombsInChild;
    }

    private void DestoyBombsInChild(BombPractice bomb)
    {
        // Each event starts its own coroutine, so several events produce several delayed destroy
        // passes.
        StartCoroutine(DestroyBombs());
    }

    private IEnumerator DestroyBombs()
    {
        yield return new WaitForSeconds(3);

        foreach (Transform child in transform)
        {
            Destroy(child.gameObject);
        }

        GC.Collect();
    }
}
