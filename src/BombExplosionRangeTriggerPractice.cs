/*
 * Gives each explosion-range trigger of a bomb its chain-reaction effects. Start finds the owning
 * BombPractice above it and, from its object name, flags which of the four ranges it is. While
 * that bomb's bombCauseDamage is set, contacts shorten other bombs' fuses to 0.05 and remove
 * started powerups.
 */
using UnityEngine;

public class BombExplosionRangeTriggerPractice : MonoBehaviour {
    [SerializeField]
    public BombPractice bombClass;
    [SerializeField]
    public GameObject bombParentGO;
    [SerializeField]
    GameObject bomberArena;
    [SerializeField]
    bool bombExploded;
    [SerializeField]
    bool thisIsExplosionRange1;
    [SerializeField]
    bool thisIsExplosionRange2;
    [SerializeField]
    bool thisIsExplosionRange3;
    [SerializeField]
    bool thisIsExplosionRange4;

    void Awake()
    {
        // Subscribed in Awake and removed in OnDestroy; the flag is set when any bomb raises the
        // event, since the argument is not checked.
        BombPractice.OnTimeBeforeExplosionFinished += OnTimeBeforeExplosionFinished;
    }
    void OnDestroy()
    {
        BombPractice.OnTimeBeforeExplosionFinished -= OnTimeBeforeExplosionFinished;
    }
    void Start ()
    {
        bomberArena = GameObject.Find("BomberArena");
        bombClass = GetComponentInParent(typeof(BombPractice)) as BombPractice;
        bombParentGO = GetComponentInParent(typeof(BombPractice)).gameObject;
        if (gameObject.name == "ExplosionRange1") { thisIsExplosionRange1 = true; }
        if (gameObject.name == "ExplosionRange2") { thisIsExplosionRange2 = true; }
        if (gameObject.name == "ExplosionRange3") { thisIsExplosionRange3 = true; }
        if (gameObject.name == "ExplosionRange4") { thisIsExplosionRange4 = true; }
    }

    void OnTimeBeforeExplosionFinished(BombPractice bomb)
    {
        bombExploded = true;
    }

    void OnTriggerEnter (Collider otherCollider)
    {
       // The owner's GameObject is excluded so a bomb does not retrigger itself.
       if (otherCollider.gameObject.tag == "Bomb" && otherCollider.gameObject != bombParentGO && bombClass.bombCauseDamage == true)
        {
            otherCollider.GetComponent<BombPractice>().ExplosionTime = 0.05f;
        }
       if (otherCollider.gameObject.tag == "BombExplosionRange" && otherCollider.gameObject != bombParentGO && bombClass.bombCauseDamage == true)
        {
            // Expects the hit range to sit two levels below its bomb, which is reached through
            // parent.parent.
            otherCollider.transform.parent.parent.GetComponent<BombPractice>().ExplosionTime = 0.05f;
        }
     
        if (otherCollider.gameObject.GetComponent<PowerupsPractice>() && otherCollider.gameObject.GetComponent<PowerupsPractice>().isStarted == true)
        {
            if (bombClass.bombCauseDamage == true)
            {
                Destroy(otherCollider.gameObject);
            }
        }

    }
}
