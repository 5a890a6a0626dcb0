/*
 * On the server, a trigger volume belonging to a bomb cuts the fuse of other bombs it touches and
 * removes started powerups, but only while its parent Bomb reports bombCauseDamage. In Start it
 * locates that Bomb and marks itself by GameObject name as one of four ranges.
 */
using UnityEngine;

public class BombExplosionRangeTrigger : MonoBehaviour 
{
	[SerializeField]
	public Bomb bombClass;
	[SerializeField]
	public GameObject bombParentGO;
	[SerializeField]
	GameObject bomberArena;
	[SerializeField]
	bool bombExploded=false;
	
	[SerializeField]
	bool thisIsExplosionRange1=false;
	[SerializeField]
	bool thisIsExplosionRange2=false;
	[SerializeField]
	bool thisIsExplosionRange3=false;
	[SerializeField]
	bool thisIsExplosionRange4=false;
	
	void Awake()
	{
		Bomb.OnTimeBeforeExplosionFinished += new System.Action<Bomb> (OnTimeBeforeExplosionFinished);
	}
	
	void OnDestroy()
	{
		// A new delegate built from the same method and instance matches the one added in Awake,
		// because delegate equality compares target and method.
		Bomb.OnTimeBeforeExplosionFinished -= new System.Action<Bomb> (OnTimeBeforeExplosionFinished);
	}
	
	void Start()
	{
		bomberArena=GameObject.Find ("BomberArena");
		
		//Get the Bomb Class
		bombClass=GetComponentInParent (typeof(Bomb)) as Bomb;
		
		//Get the Bomb GameObject
		bombParentGO=GetComponentInParent (typeof(Bomb)).gameObject;
		
		if (gameObject.name=="ExplosionRange1") 
		{
			thisIsExplosionRange1=true;
		}
		
		if (gameObject.name=="ExplosionRange2") 
		{
			thisIsExplosionRange2=true;
		}
		
		if (gameObject.name=="ExplosionRange3") 
		{
			thisIsExplosionRange3=true;
		}
		
		if (gameObject.name=="ExplosionRange4") 
		{
			thisIsExplosionRange4=true;
		}
	}
	
	void OnTimeBeforeExplosionFinished(Bomb bomb)
	{
		bombExploded=true;
	}
	
	void OnTriggerEnter(Collider otherCollider)
	{
		if(Network.isServer)
		{
			// Skips its own bomb; setting ExplosionTime to 0.05 s sets off a touched bomb almost
			// at once, which chains explosions.
			if(otherCollider.gameObject.tag=="Bomb" && otherCollider.gameObject!=bombParentGO && bombClass.bombCauseDamage)
			{
				//Explode the colliding Bomb immediately
				otherCollider.GetComponent<Bomb>().ExplosionTime=0.05f;
			}

			// Range colliders sit two levels under their Bomb, hence parent.parent to reach the
			// other bomb.
			if(otherCollider.gameObject.tag=="BombExplosionRange" && otherCollider.gameObject!=bombParentGO && bombClass.bombCauseDamage)
			{
				//Explode the colliding Bomb immediately
				otherCollider.transform.parent.parent.GetComponent<Bomb>().ExplosionTime=0.05f;
				Debug.Log(otherCollider.transform.parent.parent.name);
			}
			
			if(otherCollider.gameObject.GetComponent<Powerups>()
			   && otherCollider.gameObject.GetComponent<Powerups>().isStarted
			   && bombClass.bombCauseDamage) 
			{
				//Destroy and fade out surrounding Powerups
				Network.Destroy(otherCollider.gameObject);
			}
		}
	}
}
