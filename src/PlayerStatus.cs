using UnityEngine;

public class PlayerStatus : MonoBehaviour 
{
	public int health = 100;			//the player's health
	public int numSurvivors;			//survivors brought back to the home base
	public int numWalls;				//walls in the inventory
	public int numExplodingBarrels;		//exploding barrels in the inventory
	public int numTurrets;				//turrets in the inventory
	public int numGasCans;				//gas cans in the inventory
	public int numDecoys;				//decoys in the inventory
	public bool ownsNuke;				//the nuke has been found
	public bool nukeIsUsed;				//the nuke has been set off
	public bool[] ownsGun = {true, false, false, false, false};	//pistol, shotgun, sniper, AK-47, rocket; the pistol from the start

	private int activeGun;
	private int activeDefense;
	private int zombiesKilled;

	public void ApplyDamage(int damage)
	{
		health -= damage;
		if(health <= 0)
		{
			print("The player is dead!");
			Application.LoadLevel("End Scene");
		}
	}

	public void AddKilledZombie()
	{
		zombiesKilled++;
	}

	public int GetNumHealth()
	{
		return health;
	}

	public int GetNumSurvivors()
	{
		return numSurvivors;
	}

	public int GetZombiesKilled()
	{
		return zombiesKilled;
	}

	public int GetNumWalls()
	{
		return numWalls;
	}

	public int GetNumExplodingBarrels()
	{
		return numExplodingBarrels;
	}

	public int GetNumTurrets()
	{
		return numTurrets;
	}

	public int GetNumGasCans()
	{
		return numGasCans;
	}

	public int GetNumDecoys()
	{
		return numDecoys;
	}

	public bool OwnsNuke()
	{
		return ownsNuke;
	}

	public bool getOwnsGun(int gun)
	{
		return ownsGun[gun];
	}

	public int GetActiveGun()
	{
		return activeGun;
	}

	public void SetActiveGun(int gun)
	{
		activeGun = gun;
	}

	public int GetActiveDefense()
	{
		return activeDefense;
	}

	public void SetActiveDefense(int defense)
	{
		activeDefense = defense;
	}
}
