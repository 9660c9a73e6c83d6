using UnityEngine;

public class WallBehavior : MonoBehaviour 
{
	public float health = 100;			//the wall's health

	//zombies bite the wall; at 0 health it is destroyed
	public void damageWall(float damage)
	{
		health -= damage;
		if(health <= 0)
		{
			Destroy(gameObject);
		}
	}
}
