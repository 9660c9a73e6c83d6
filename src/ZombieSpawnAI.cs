/*
 * Switches between day and night every 150 seconds. While it is night and the player is outdoors,
 * it spawns zombie prefabs in a ring around the player, up to a limit that grows each day. Start
 * must run first, because it finds the Player object and its child Sound Manager. Other scripts
 * lower the live count, toggle the indoors state or lock the game into night.
 */
using UnityEngine;

public class ZombieSpawnAI : MonoBehaviour {

	public int minRange = 30;
	public int maxRange = 50;
	public int currentZombies;
	public int maxZombies = 50;
	public GameObject zombie;
	public GameObject player;
	private Transform playerTransform;
	private Vector3 playerPos;
	private float time;
	private int dayCount;
	public bool isNight;

	private bool isIndoors;
	private bool isNightForever;

	private float angle1;
	private float angle2;

	public float timePassed;
	public bool isPlayerSpawn;
	
	private SoundManager soundMan;

	// Use this for initialization
	void Start () {
		currentZombies = 0;
		time = 0f;
		dayCount = 0;
		isNight = false;
		player = GameObject.Find("Player");
		playerTransform = player.transform;
		playerPos = playerTransform.position;
		soundMan = (SoundManager)player.transform.FindChild ("Sound Manager").GetComponent ("SoundManager");
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		// Subtracting 150 rather than resetting keeps any overshoot, so the next phase starts
		// partly elapsed.
		if (time > 150 && !isNightForever) //150
		{
			if (isNight)
			{
				// The day count rises on each night-to-day switch, and each day adds two to the
				// cap: after three days the cap is 50 + 3 * 2 = 56.
				dayCount++;
				soundMan.PlayDayMusic();
				
			}
			else{
				soundMan.PlayNightMusic();
				soundMan.PlayRandomLongZombieMoan();
			}
			time -= 150; //150
			
			if(!isNightForever){
				isNight = !isNight;
			}
		}
		if (isNight && !isIndoors && currentZombies < (maxZombies + dayCount * 2)) {
			playerPos = playerTransform.position;
			Vector3 spawnPoint;
			int range = Random.Range(minRange, maxRange);
			spawnPoint.x = playerPos.x + range * Mathf.Cos(angle1);
			spawnPoint.y = playerPos.y + 20;
			spawnPoint.z = playerPos.z + range * Mathf.Sin(angle1);

			// The ray starts 4000 units above the spawn point so that it hits the topmost collider
			// there, and the spawn is skipped when that collider is tagged Building.
			Vector3 pointAbove = new Vector3(spawnPoint.x, spawnPoint.y+4000, spawnPoint.z);
			Vector3 raycastDir = Vector3.down;
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(pointAbove, raycastDir, out hit))
			{
				if (!hit.collider.gameObject.tag.Equals("Building"))
				{
					Instantiate(zombie, spawnPoint, Quaternion.identity);
					currentZombies++;
				}
			}

			// The direction is drawn again after every attempt, whether or not it spawned, and is
			// used on the next frame.
			angle1 = Random.Range(0, 360);
			angle2 = Random.Range(0, 360);
		}

		timePassed += Time.deltaTime;
	}

	public void updateZombieCount(){
		currentZombies--;
	}

	public int getDayCount(){
		return dayCount;
	}

	public void setToNightForever(){
		isNightForever = true;
		isNight = true;
		soundMan.PlayNukeMusic();
		soundMan.PlayRandomLongZombieMoan();
		maxZombies += 10;
		
	}

	public void toggleIsIndoors(){
		isIndoors = !isIndoors;
	}

	public bool getIsIndoors(){
		return isIndoors;
	}
}
