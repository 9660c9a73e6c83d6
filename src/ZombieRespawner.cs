/*
 * Destroys any collider carrying a ZombieAI that exits this trigger, through its DestroyZombie
 * method.
 */
using UnityEngine;

public class ZombieRespawner : MonoBehaviour 
{
	void OnTriggerExit(Collider col)
	{
		if(col.GetComponent("ZombieAI"))
		{
			print("Destroying Zombie for Respawn!");
			ZombieAI zai =  (ZombieAI) col.GetComponent("ZombieAI");
			zai.DestroyZombie();
		}
	}
}
