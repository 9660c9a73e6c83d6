using UnityEngine;

public class SurvivorBehavior : MonoBehaviour 
{
	public float health = 100;			//the survivor's health

	//zombies bite the survivor; at 0 health it is destroyed
	public void damage(float damage)
	{
		health -= damage;
		if(health <= 0)
		{
			Destroy(gameObject);
		}
	}
}
