/*
 * Drives one zombie each frame: it picks a random speed and detection range on spawn, then
 * wanders, chases or attacks its current target according to distance, despawns when too far away,
 * and on death updates the player's spawner and kill count and may drop an item. Other scripts
 * steer it through the public methods that change its health, speed and target. Animation clips
 * are registered in Start under their ToString() names, and every CrossFade call looks them up by
 * that same string.
 */
using UnityEngine;

public class ZombieAI : MonoBehaviour 
{
	/** Settings for the zombie **/
	public float health;			//the game object's health
	public float moveSpeed;			//the speed at which the game object moves
	public int rotationSpeed = 5;	//the speed at which the game object rotates
	public int maxDistance = 25;	//the distance at which the game object attacks its target
	/// <summary>
	/// Beyond this distance from the target the zombie only wanders; Awake may raise it to
	/// chargerZombieMinDistance.
	/// </summary>
	public int minDistance = 200;
	public int chargerZombieMinDistance = 500;
	/// <summary>
	/// Measured from the home beacon for zombies that are not player spawns, and from the target
	/// for player spawns.
	/// </summary>
	public int destroyDistance = 1000;
	public bool isPlayerSpawn = true;
	private float minLifeTime = 10;
	public float walkSpeed  = 45;
	public float directionTraveltime = 2;
	public float idleTime = 1.5f;
	public float rndAngle = 45;
	private float turningTime = 1;


	//items
	public GameObject healthPickup;
	public GameObject barrel;
	public GameObject gascan;
	public GameObject wall;
	public GameObject decoy;

	//tags to be monitored
	public GameObject target;
	public GameObject homeBeacon;

	//system constants and external scripts
	private Vector3 dir;					//intended movement direction
	private CharacterController characterController;	//character controller for collision
	private PlayerStatus playerStatus;
	private float defaultSpeed;
	public AnimationClip walk;
	public AnimationClip run; 
	public AnimationClip idle; 
	public AnimationClip attack; 
	private float timePassed = 0;
	private bool targetIsDecoy;
	private GameObject defaultTarget;
	private SoundManager soundMan;
	private float timeToNewDirection;
	private float turn;
	
	void Awake()
	{
		health = 100.0f;
		characterController = (CharacterController) GetComponent("CharacterController");
		
		// Integer Range excludes its upper bound, so this yields 0, 1 or 2: two in three zombies
		// get 80 and one in three gets 100.
		int randSpeed = Random.Range(0, 3);
		if(randSpeed == 0 || randSpeed == 1)
		{
			moveSpeed = 80.0f;
		}
		else if(randSpeed == 2)
		{
			moveSpeed = 100.0f;
		}
		else
		{
			moveSpeed = 65.0f;
		}
		
		// Yields 1 to 9, so 5 of 9 zombies that are not player spawns get the larger charger
		// range; player spawns always get it.
		int rnd = Random.Range(1, 10);
		if(isPlayerSpawn)
		{
			minDistance = chargerZombieMinDistance;
		}
		else
		{
			if(rnd >= 1 && rnd <= 5)
				minDistance = chargerZombieMinDistance;
		}
		
		// Kept so halfSpeed and resetSpeed work from the spawn speed rather than the current one.
		defaultSpeed = moveSpeed;
	}
	
	
	void Start()
	{
		target = GameObject.Find("Player");
		defaultTarget = target;
		playerStatus = (PlayerStatus)target.GetComponent("PlayerStatus");
		soundMan = (SoundManager) target.transform.FindChild("Sound Manager").GetComponent("SoundManager");
		homeBeacon = GameObject.Find("Homebase Beacon");

		animation.AddClip(idle, idle.ToString());
		animation.AddClip(walk, walk.ToString());
		animation.AddClip(run, run.ToString());
		animation.AddClip(attack, attack.ToString());
	}
	
	void Update()
	{
		// Timer that plays a moan and re-rolls the period (10 to 19 seconds) each time it runs
		// out.
		if( timePassed < minLifeTime)
		{
			timePassed = timePassed + Time.deltaTime;
		}
		else
		{
			timePassed = 0;
			minLifeTime = Random.Range(10, 20);
			soundMan.PlayRandomShortZombieMoan();
		}

		// 0 health
		if(health <= 0.0f)
		{
			// Destroy takes effect at the end of the frame, so this branch runs only once.
			Destroy(gameObject);
			GameObject player = GameObject.Find("Player");
			player.GetComponent<ZombieSpawnAI>().updateZombieCount();
			playerStatus.AddKilledZombie();
			
			//random item drop
			int ranNum = Random.Range(0,100);
			// Only 0, 10, ..., 90 pass, a 10% drop chance; the second roll then gives health for
			// 16 to 99, a decoy for 11 to 15, a gas can for 7 to 10, a wall for 4 to 6 and a
			// barrel for 0 to 3.
			if(ranNum % 10 == 0)
			{
				ranNum = Random.Range(0,100);
				if(ranNum > 15)
				{
					//give health
					Instantiate(healthPickup, transform.position, Quaternion.identity);
				}
				else if(ranNum > 10)
				{
					Instantiate(decoy, transform.position, Quaternion.identity);
				}
				else if(ranNum > 6)
				{
					Instantiate(gascan, transform.position, Quaternion.identity);
				}
				else if(ranNum > 3)
				{
					Instantiate(wall, transform.position, Quaternion.identity);
				}
				else
				{
					Instantiate(barrel, transform.position, Quaternion.identity);
				}
			}
		}
		
		
		if (target)
		{
			float distance = Vector3.Distance(target.transform.position, transform.position); //distance between target and current game object 
			float distanceFromHome = Vector3.Distance(homeBeacon.transform.position, transform.position);

			//destroy zombie if it gets too far away
			if(timePassed > minLifeTime) 
			{
				// timePassed exceeds minLifeTime only in the frame the timer runs out, so this
				// despawn check happens once per moan cycle.
				if((!isPlayerSpawn  && distanceFromHome > destroyDistance) || 
				   ( isPlayerSpawn && distance > destroyDistance))
				{
					Destroy(gameObject);
					GameObject player = GameObject.Find("Player");
					player.GetComponent<ZombieSpawnAI>().updateZombieCount();
					return;
				}
			}

			//zombie roaming around in the distance
			if(distance > minDistance)
			{
				Idle();
			}

			//zombie close enough to attack
			else if (distance <= maxDistance)
			{
				// Damage is applied every frame while in range and is not scaled by deltaTime.
				animation.CrossFade(attack.ToString());
				print("Attack!");
				soundMan.PlayZombieBite();
				if(target.GetComponent("PlayerStatus"))
				{
					// Damages the cached player status, set in Start from the player.
					playerStatus.ApplyDamage(1);
				}
				if(target.GetComponent("DecoyBehavior"))
				{
					DecoyBehavior decoyBehavior = (DecoyBehavior) target.GetComponent("DecoyBehavior");
					decoyBehavior.damageDecoy(1);
				}
				if(target.GetComponent("SurvivorBehavior"))
				{
					SurvivorBehavior survivorBehavior = (SurvivorBehavior) target.GetComponent("SurvivorBehavior");
					survivorBehavior.damage(0.1f);
				}
				if(target.GetComponent("WallBehavior"))
				{
					WallBehavior wallBehavior = (WallBehavior) target.GetComponent("WallBehavior");
					wallBehavior.damageWall(0.1f);
				}
				if(target.GetComponent("TurretBehavior"))
				{
					TurretBehavior turretBehavior = (TurretBehavior) target.GetComponent("TurretBehavior");
					turretBehavior.damageTurret(0.1f);
				}

			}

			//else go chase after target
			else
			{
				animation.CrossFade(run.ToString());

				//rotate to look at the player
				transform.rotation = Quaternion.Slerp(transform.rotation, 
				                                      Quaternion.LookRotation(target.transform.position - transform.position), 
				                                      rotationSpeed * Time.deltaTime);
		
				//move towards the player
				characterController.Move(transform.forward * moveSpeed * Time.deltaTime);
			}
		}
		else
			resetTarget();
	}

	public void Idle()
	{
		//randomly change direction
		if (Time.time > timeToNewDirection)
		{
			soundMan.PlayRandomShortZombieMoan();
			// Example: turn 30 with idleTime 1.5 rotates 20 degrees per second for 1.5 seconds,
			// then walks straight for directionTraveltime.
			rndAngle = Random.Range(45f, -45f);       
			if (Random.value>0.5)
				turn = rndAngle;
			else
				turn = -rndAngle;
			turningTime = Time.time + idleTime;
			timeToNewDirection = turningTime + directionTraveltime;
		}
		
		//pause to turn around first, them walk in that direction
		if (Time.time < turningTime)
		{
			animation.CrossFade(idle.ToString());
					
			//Rotate the turn amount over the idleTime...
			transform.Rotate(0, turn*Time.deltaTime/idleTime, 0);
		}
		else
		{
			animation.CrossFade(walk.ToString());
			// SimpleMove takes a per-second velocity and adds gravity, so deltaTime is not applied
			// here.
			characterController.SimpleMove(transform.forward * walkSpeed);
		}
	}

	public void DestroyZombie()
	{
		Destroy(gameObject);
		
		GameObject player = GameObject.Find("Player");
		player.GetComponent<ZombieSpawnAI>().updateZombieCount();
	}

	public void updateHealth(float healthLoss)
	{
		health = health - healthLoss;
		// Once below 50, every later hit plays the hurt sound.
		if(health < 50.0f)
		{
			soundMan.PlayZombieHurt();
		}

		// Any hit while targeting a wall sends the zombie back to its default target.
		if(target.GetComponent("WallBehavior"))  //target is a wall, and target got destroyed
		{
			target = defaultTarget;
		}
	}	

	//slows zombies down when they run on a patch of oil
	public void halfSpeed()
	{
		// Halving defaultSpeed means repeated calls do not compound.
		moveSpeed = defaultSpeed / 2;
	}

	public void resetSpeed()
	{
		moveSpeed = defaultSpeed;
	}

	public void updateSpeed(float speedChange)
	{
		// Accumulates on the current speed; resetSpeed discards any change.
		moveSpeed = moveSpeed + speedChange;
	}

	public void updateTarget(GameObject newTarget)
	{
		// A decoy target cannot be replaced through this method.
		if(!target.GetComponent("DecoyBehavior"))
			target = newTarget;
	}

	public void resetTarget()
	{
		target = defaultTarget;
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.CompareTag("Player"))
		{
			// Damage goes to the object named Player, found by name, rather than to the collider
			// that entered.
			GameObject hitter = GameObject.Find("Player");
			hitter.GetComponent<PlayerStatus>().ApplyDamage(5);
		}
	}
}
