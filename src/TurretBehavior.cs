using UnityEngine;

public class TurretBehavior : MonoBehaviour 
{
	public float health = 100;			//the turret's health

	//zombies bite the turret; at 0 health it is destroyed
	public void damageTurret(float damage)
	{
		health -= damage;
		if(health <= 0)
		{
			Destroy(gameObject);
		}
	}
}
