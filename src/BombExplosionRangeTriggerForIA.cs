/*
 * Holds a reference to a bomb in its public field.
 */
using UnityEngine;
public class BombExplosionRangeTriggerForIA:MonoBehaviour
{
    public BombPractice bomb;

}
