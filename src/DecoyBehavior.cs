using UnityEngine;

public class DecoyBehavior : MonoBehaviour 
{
	public float health = 100;			//the decoy's health

	//zombies bite the decoy; at 0 health it is destroyed
	public void damageDecoy(float damage)
	{
		health -= damage;
		if(health <= 0)
		{
			Destroy(gameObject);
		}
	}
}
