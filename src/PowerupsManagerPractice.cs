/*
 * Spawns a set number of powerup objects at distinct random spawn points drawn from the shared
 * GameContext position list, then activates them according to the chosen init mode.
 * InstantiatePowerUp must run before time-based InitPowerUp calls, since that mode picks from the
 * spawned array.
 */
using System.Collections.Generic;
using UnityEngine;

using Random = UnityEngine.Random;

public class PowerupsManagerPractice : MonoBehaviour
{
    [Header("Powerup Manager")]
    [SerializeField] public PowerupInitTypes PowerupInitType;
    [SerializeField] GameObject powerupPrefab;
    [SerializeField] public int numberOfPowerupsToInstantiate;
    [SerializeField] public GameObject[] powerupsGO;

    public void InstantiatePowerUp()
    {
        powerupsGO = new GameObject[numberOfPowerupsToInstantiate];

        for (int i = 0; i < numberOfPowerupsToInstantiate; i++)
        {
            // Random.Range with ints excludes the upper bound, so this picks a valid index into
            // the remaining positions; the list must hold at least numberOfPowerupsToInstantiate
            // entries.
            int randomPowerupPosition = Random.Range(0, GameContext.powerupsPositionsInstantiate.Count);
            var powerup = Instantiate(powerupPrefab, GameContext.powerupsPositionsInstantiate[randomPowerupPosition], powerupPrefab.transform.rotation);
            powerupsGO[i] = powerup;
            // Removing the used position keeps later spawns from stacking on the same spot.
            GameContext.powerupsPositionsInstantiate.Remove(GameContext.powerupsPositionsInstantiate[randomPowerupPosition]);
        }
    }

    public void InitPowerUp(GameObject powerup, int powerupToInit)
    {
        switch (PowerupInitType)
        {
            case PowerupInitTypes.INIT_BY_TIME:
                // In this mode the powerup and powerupToInit arguments are ignored and a spawned
                // powerup is chosen at random.
                var powerUpChildToInit = Random.Range(0, powerupsGO.Length);
                var powerupGO = powerupsGO[powerUpChildToInit].GetComponent<PowerupsPractice>(); 

                // If the chosen powerup is busy, the call does nothing rather than trying another.
                if (powerupGO.particleSystem.isPlaying || powerupGO.gameObject.activeSelf) return;
                
                powerupGO.InitPowerup();
                powerupGO.gameObject.SetActive(true);
                break;

            case PowerupInitTypes.INIT_BY_BLOCK_EXPLODED:
                powerup.GetComponent<PowerupsPractice>().InitPowerup();
                powerup.gameObject.SetActive(true);
                break;
        }
    }


    public enum PowerupInitTypes
    {
        INIT_BY_TIME,
        INIT_BY_BLOCK_EXPLODED,
    }
}
