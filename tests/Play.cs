using System;
using System.IO;
using UnityEngine;
using Xunit;

// the engine's state is one static scene and clock
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's scenes frame by frame, as the example does, and keeps what they print.
static class Play
{
	public static StringWriter output;

	public static void Scene(Action build)
	{
		// a fixed seed makes the random draws the same on every run
		UnityEngine.Random.seed = 1;
		output = new StringWriter();
		// the console is captured so tests can read the [sound] and [level] lines
		Console.SetOut(output);
		build();
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	// one frame of that length, as when the game runs that long with nothing in between
	public static void Wait(float seconds)
	{
		Time.deltaTime = seconds;
		Engine.Frame();
		// later Frames calls step the clock 0.1 s each
		Time.deltaTime = 0.1f;
	}

	public static void Key(KeyCode key)
	{
		// Frame clears keysDown, so the key is down for this one frame only
		Input.keysDown.Add(key);
		Engine.Frame();
	}

	public static void Click(string button)
	{
		GUI.clicked = button;
		Engine.Frame();
	}

	public static T Find<T>() where T : Component
	{
		return (T) UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	// a zombie from the spawner's prefab, as ZombieSpawnAI makes them
	public static ZombieAI Zombie(float x, float z)
	{
		GameObject zombie = (GameObject) UnityEngine.Object.Instantiate(Find<ZombieSpawnAI>().zombie, new Vector3(x, 0, z), Quaternion.identity);
		return zombie.GetComponent<ZombieAI>();
	}

	// the game scene without the zombie that roams in it
	public static void Game()
	{
		Scene(Scenes.Game);
		// spawned zombies are named "Zombie(Clone)" and stay
		UnityEngine.Object.Destroy(GameObject.Find("Zombie"));
	}
}
