/*
 * Checks the spawner's day and night cycle and spawn rules, and single zombies chasing, biting,
 * dying and despawning, by running the game scene in whole frames or long Play.Wait frames.
 * Zombies from Play.Zombie are instantiated straight from the spawner's prefab, and the asserts
 * show currentZombies only dropping as they leave, so several tests expect it below zero.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ZombieTests
{
	static int LiveZombies()
	{
		// Counts prefab copies by their name, which leaves the scene's own object named Zombie
		// out.
		return Engine.objects.Count(obj => obj.name == "Zombie(Clone)");
	}

	[Fact]
	public void DuskAndDawnSwapEvery150SecondsWithTheirMusic()
	{
		Play.Game();
		ZombieSpawnAI spawn = Play.Find<ZombieSpawnAI>();
		AudioSource music = GameObject.Find("Sound Manager").GetComponent<AudioSource>();
		spawn.toggleIsIndoors();
		Assert.True(spawn.getIsIndoors());
		// Night falls between 149.9 and 150.1 seconds of waiting, with night music and a long
		// moan; another 150 brings day back and a day count of 1.
		Play.Wait(149.9f);
		Assert.False(spawn.isNight);
		Play.Wait(0.2f);
		Assert.True(spawn.isNight);
		Assert.Contains("Night", GUI.drawn);
		Assert.Equal("night music", music.clip.name);
		Assert.Contains("long moan", Play.output.ToString());
		Play.Wait(150);
		Assert.False(spawn.isNight);
		Assert.Equal("day music", music.clip.name);
		Assert.Equal(1, spawn.getDayCount());

		// Once set to night forever, 300 seconds that would pass a dusk and a dawn leave it night
		// with the day count unchanged.
		spawn.setToNightForever();
		Assert.Equal("nuke music", music.clip.name);
		Assert.Equal(60, spawn.maxZombies);
		Play.Wait(150);
		Play.Wait(150);
		Assert.True(spawn.isNight);
		Assert.Equal(1, spawn.getDayCount());
	}

	[Fact]
	public void ZombiesSpawnAtNightOutdoorsOffBuildingsUpToTheLimit()
	{
		Play.Game();
		ZombieSpawnAI spawn = Play.Find<ZombieSpawnAI>();
		// Huge health keeps bites from taking the player to zero, where ApplyDamage would load the
		// end scene.
		Play.Find<PlayerStatus>().health = 100000;
		spawn.maxZombies = 2;
		Play.Frames(20);
		Assert.Equal(0, LiveZombies());

		Play.Wait(150);
		Play.Frames(30);
		Assert.Equal(2, spawn.currentZombies);
		Assert.Equal(2, LiveZombies());
		Play.Wait(150);
		Play.Wait(150);
		Play.Frames(30);
		Assert.Equal(4, spawn.currentZombies);
		spawn.updateZombieCount();
		Assert.Equal(3, spawn.currentZombies);
	}

	[Fact]
	public void ZombiesSpawn30To50UnitsAwayNeverOnABuildingNorIndoors()
	{
		Play.Game();
		ZombieSpawnAI spawn = Play.Find<ZombieSpawnAI>();
		GameObject building = GameObject.Find("Building");
		Play.Wait(150.1f);
		// Each zombie is checked and destroyed on the frame it appears, so each of the 20 frames
		// can spawn fresh ones to check.
		for (int i = 0; i < 20; i++, Play.Frames(1))
		{
			foreach (GameObject zombie in Engine.objects.Where(obj => obj.name == "Zombie(Clone)").ToList())
			{
				Vector3 at = zombie.transform.position;
				Assert.InRange(Vector3.Distance(new Vector3(at.x, 0, at.z), new Vector3(0, 0, 0)), 29.9f, 50);
				Assert.False(at.x > 25 && at.x < 55 && at.z > -50 && at.z < 50, "a zombie spawned on the building");
				Object.Destroy(zombie);
			}
		}

		// The count is cleared so the zeros below measure only new spawns: none indoors, and none
		// once the building's box, 200 wide at (0, 10, 0), spans -100 to 100 in x and z and covers
		// the whole spawn ring.
		spawn.currentZombies = 0;
		spawn.toggleIsIndoors();
		Play.Frames(10);
		Assert.Equal(0, spawn.currentZombies);
		spawn.toggleIsIndoors();
		building.GetComponent<BoxCollider>().size = new Vector3(200, 20, 200);
		building.transform.position = new Vector3(0, 10, 0);
		Play.Frames(10);
		Assert.Equal(0, spawn.currentZombies);
	}
}

public class ZombieAITests
{
	[Fact]
	public void FarZombiesRoamNearOnesChaseThenBiteAndTouchingThePlayerCosts5()
	{
		Play.Scene(Scenes.Game);
		Transform roamer = GameObject.Find("Zombie").transform;
		ZombieAI zombie = Play.Zombie(0, -100);
		zombie.moveSpeed = 50;
		PlayerStatus status = Play.Find<PlayerStatus>();
		Play.Frames(14);
		// The asserted positions give 5 units a frame, -100 to -30 in 14 frames; the zombie then
		// halts at -25 instead of reaching -20, and health falls from 100 to 95 to 94.
		Assert.Equal(-30, zombie.transform.position.z, 0.01f);
		Assert.Equal(95, status.health);
		Play.Frames(2);
		Assert.Equal(-25, zombie.transform.position.z, 0.01f);
		Assert.Equal(94, status.health);
		Assert.Contains("Attack!", Play.output.ToString());
		Assert.Contains("[sound] zombie bite", Play.output.ToString());

		Play.Frames(20);
		Assert.Equal("walk", roamer.GetComponent<Animation>().clip.name);
		Assert.True(Vector3.Distance(roamer.position, new Vector3(0, 0, 600)) > 10);
		Assert.Contains("[sound] short moan", Play.output.ToString());
	}

	[Fact]
	public void DeadZombiesAreCountedOutAndCountedAsKillsAndSomeDropAnItem()
	{
		Play.Game();
		ZombieSpawnAI spawn = Play.Find<ZombieSpawnAI>();
		ZombieAI[] zombies = Enumerable.Range(0, 40).Select(i => Play.Zombie(i * 10, -300)).ToArray();
		Play.Frames(1);
		zombies[0].updateHealth(40);
		Assert.DoesNotContain("zombie hurt", Play.output.ToString());
		zombies[0].updateHealth(20);
		Assert.Contains("[sound] zombie hurt", Play.output.ToString());
		foreach (ZombieAI zombie in zombies)
			zombie.health = 0;
		Play.Frames(1);
		Assert.All(zombies, zombie => Assert.False(zombie));
		// Each of the forty deaths lowers the count by one and adds a kill; since every zombie is
		// gone, a clone still in the scene is a dropped item.
		Assert.Equal(-40, spawn.currentZombies);
		Assert.Equal(40, Play.Find<PlayerStatus>().GetZombiesKilled());
		Assert.Contains(Engine.objects, obj => obj.name.EndsWith("(Clone)"));
	}

	[Fact]
	public void ZombiesDespawnFarAwayAndTakeSpeedAndTargetChanges()
	{
		Play.Game();
		ZombieSpawnAI spawn = Play.Find<ZombieSpawnAI>();
		ZombieAI far = Play.Zombie(0, -1500);
		Play.Frames(95);
		Assert.True(far);
		Play.Frames(10);
		Assert.False(far);
		Assert.Equal(-1, spawn.currentZombies);

		ZombieAI zombie = Play.Zombie(0, -300);
		Play.Frames(1);
		float speed = zombie.moveSpeed;
		zombie.halfSpeed();
		Assert.Equal(speed / 2, zombie.moveSpeed);
		zombie.resetSpeed();
		zombie.updateSpeed(10);
		Assert.Equal(speed + 10, zombie.moveSpeed);

		GameObject decoy = new GameObject("Decoy");
		decoy.AddComponent<DecoyBehavior>();
		zombie.updateTarget(decoy);
		zombie.updateTarget(GameObject.Find("Homebase Beacon"));
		Assert.Equal(decoy, zombie.target);
		zombie.resetTarget();
		Assert.Equal("Player", zombie.target.name);
	}

	[Fact]
	public void ZombiesLeavingThePlayAreaAreDestroyedForRespawn()
	{
		Play.Game();
		ZombieAI zombie = Play.Zombie(0, -990);
		zombie.GetComponent<CharacterController>().Move(new Vector3(0, 0, -20));
		// Moving 20 further out from z -990 crosses a trigger box's edge, so Move sends its
		// trigger message and the zombie is gone before any frame runs.
		Assert.False(zombie);
		Assert.Equal(-1, Play.Find<ZombieSpawnAI>().currentZombies);
		Assert.Contains("Destroying Zombie for Respawn!", Play.output.ToString());
	}

	[Fact]
	public void BitesBringThePlayerToZeroAndLoadTheEndScene()
	{
		Play.Game();
		Play.Zombie(0, -20);
		Play.Frames(99);
		Assert.Equal(1, Play.Find<PlayerStatus>().health);
		Assert.Null(Application.loadedLevelName);
		Play.Frames(1);
		// Health stands at 1 after 99 frames; on the 100th, End Scene is loaded, as
		// PlayerStatus.ApplyDamage does once health reaches 0.
		Assert.Equal("End Scene", Application.loadedLevelName);
	}

	[Fact]
	public void ZombiesBiteDefensesAndSurvivorsDownThenChaseThePlayer()
	{
		Play.Game();
		// Indoors, the spawner adds no zombies of its own during the long bite loops.
		Play.Find<ZombieSpawnAI>().toggleIsIndoors();
		ZombieAI zombie = Play.Zombie(0, -60);
		Play.Frames(1);
		BittenDown<WallBehavior>(zombie);
		BittenDown<TurretBehavior>(zombie);
		BittenDown<SurvivorBehavior>(zombie);
		BittenDown<DecoyBehavior>(zombie);
	}

	static void BittenDown<T>(ZombieAI zombie) where T : MonoBehaviour, new()
	{
		// The target sits 10 units from the zombie along -z; up to 2000 frames run until bites
		// destroy it, then one more frame sends the zombie back to the player.
		GameObject target = new GameObject(typeof(T).Name);
		target.transform.position = zombie.transform.position + new Vector3(0, 0, -10);
		target.AddComponent<T>();
		zombie.updateTarget(target);
		for (int i = 0; i < 2000 && target; i++)
			Play.Frames(1);
		Assert.False(target);
		Play.Frames(1);
		Assert.Equal("Player", zombie.target.name);
	}
}
