/*
 * Each public method rebuilds Engine.objects for one scene: New empties the list and resets screen
 * and clock, every GameObject joins the list from its constructor, fields are filled in, and
 * Engine.Load comes last. Objects that serve only as templates, which are the spawn zombie and the
 * items a zombie refers to, are removed from the list right after they are built, so they live on
 * only through the fields that hold them.
 */
using UnityEngine;

// Builds each scene's objects as the Unity editor's scene would hold them, then sends Awake.
// Art and sound are named blank placeholders.
public static class Scenes
{
	public static void Game()
	{
		New();
		GameObject player = Box("Player", new Vector3(0, 0, 0), new Vector3(60, 60, 60), true);
		player.tag = "Player";
		PlayerStatus status = player.AddComponent<PlayerStatus>();
		status.numSurvivors = 2;
		status.numWalls = 3;
		status.numExplodingBarrels = 1;
		status.numDecoys = 2;
		// Index 0 is already true from PlayerStatus's initializer, so the player starts owning
		// guns 0, 1 and 3.
		status.ownsGun[1] = true;
		status.ownsGun[3] = true;
		ZombieSpawnAI spawn = player.AddComponent<ZombieSpawnAI>();
		spawn.zombie = Zombie();
		// Once out of Engine.objects, this template is neither counted by Program's zombie count
		// nor found by GameObject.Find; only spawn.zombie keeps it.
		Engine.objects.Remove(spawn.zombie);
		// Because the sound manager is a child of the player, destroying the player destroys it
		// too, since Destroy recurses through transform children.
		SoundManager(player);

		new GameObject("Homebase Beacon").transform.position = new Vector3(0, 0, 100);
		Box("Ground", new Vector3(0, -1, 0), new Vector3(4000, 2, 4000), false);
		Box("Building", new Vector3(40, 10, 0), new Vector3(30, 20, 100), false).tag = "Building";
		// This trigger spans -1000 to 1000 on x and z, so a character moving out of it makes
		// CharacterController.Move send OnTriggerExit to this object.
		Box("Play Area", new Vector3(0, 0, 0), new Vector3(2000, 1000, 2000), true).AddComponent<ZombieRespawner>();

		GameHud hud = new GameObject("HUD").AddComponent<GameHud>();
		hud.healthImage = Image("health", 64, 64);
		hud.assaultRifleImage = Image("assault rifle", 128, 64);
		hud.rifleImage = Image("rifle", 128, 64);
		hud.shotgunImage = Image("shotgun", 128, 64);
		hud.pistolImage = Image("pistol", 64, 64);
		hud.survivorImage = Image("survivor", 64, 64);
		hud.zombieImage = Image("zombie", 64, 64);
		hud.wallImage = Image("wall", 64, 64);
		hud.barrelImage = Image("barrel", 64, 64);
		hud.turretImage = Image("turret", 64, 64);
		hud.gascanImage = Image("gas can", 64, 64);
		hud.decoyImage = Image("decoy", 64, 64);
		hud.nukeImage = Image("nuke", 64, 64);

		// This zombie stays in Engine.objects, so Program counts it from the first frame; at z 600
		// it is inside the play area but outside the player's box, which reaches only 30 from the
		// origin.
		GameObject roamer = Zombie();
		roamer.transform.position = new Vector3(0, 0, 600);
		roamer.GetComponent<ZombieAI>().isPlayerSpawn = false;
		Engine.Load();
	}

	public static void End()
	{
		New();
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		SoundManager(camera);
		GameObject gui = new GameObject("End GUI");
		gui.AddComponent<AudioSource>();
		// End GUI has its own AudioSource, so EndSceneGUI's audio property, which looks on its own
		// object, finds this source and not the sound manager's.
		gui.AddComponent<EndSceneGUI>().buttonClick = Clip("button click");
		Engine.Load();
	}

	public static void Instructions()
	{
		New();
		GameObject pictures = new GameObject("Instructions");
		pictures.AddComponent<GUITexture>();
		InstructionsScript script = pictures.AddComponent<InstructionsScript>();
		script.pic1 = Image("instructions 1", 800, 600);
		script.pic2 = Image("instructions 2", 2000, 500);
		script.pic3 = Image("instructions 3", 600, 1200);
		script.pic4 = Image("instructions 4", 1600, 1200);
		script.pic5 = Image("instructions 5", 1024, 768);
		Engine.Load();
	}

	public static void Title()
	{
		New();
		GameObject title = new GameObject("Title");
		GUITexture texture = title.AddComponent<GUITexture>();
		texture.texture = Image("title", 600, 150);
		texture.pixelInset = new Rect(0, 0, 600, 150);
		title.AddComponent<CenterTitle>();
		Engine.Load();
	}

	// an empty scene on a 1600 x 1200 screen, its clock at 0 and a frame every tenth of a second
	private static void New()
	{
		Engine.objects.Clear();
		Application.loadedLevelName = null;
		Screen.width = 1600;
		Screen.height = 1200;
		Time.time = 0;
		// With 0.1 s frames, Program's "wait 2" gives round(2 / 0.1) = 20: its loop runs 19 frames
		// and one more follows, so 20 in all.
		Time.deltaTime = 0.1f;
	}

	private static GameObject Zombie()
	{
		GameObject zombie = new GameObject("Zombie");
		zombie.AddComponent<CharacterController>();
		zombie.AddComponent<Animation>();
		ZombieAI ai = zombie.AddComponent<ZombieAI>();
		ai.walk = new AnimationClip { name = "walk" };
		ai.run = new AnimationClip { name = "run" };
		ai.idle = new AnimationClip { name = "idle" };
		ai.attack = new AnimationClip { name = "attack" };
		ai.healthPickup = Item("Health Pickup");
		ai.barrel = Item("Barrel");
		ai.gascan = Item("Gas Can");
		ai.wall = Item("Wall");
		ai.decoy = Item("Decoy");
		return zombie;
	}

	private static GameObject Item(string name)
	{
		GameObject item = new GameObject(name);
		// The item is removed at once so that it is not live in the scene; the zombie's fields are
		// its only holders.
		Engine.objects.Remove(item);
		return item;
	}

	private static void SoundManager(GameObject parent)
	{
		GameObject sound = new GameObject("Sound Manager");
		sound.transform.parent = parent.transform;
		sound.AddComponent<AudioSource>();
		SoundManager soundMan = sound.AddComponent<SoundManager>();
		soundMan.dayMusic = Clip("day music");
		soundMan.nightMusic = Clip("night music");
		soundMan.nukeMusic = Clip("nuke music");
		soundMan.deadMusic = Clip("dead music");
		soundMan.longZombieMoans = new AudioClip[] { Clip("long moan 1"), Clip("long moan 2") };
		soundMan.shortZombieMoans = new AudioClip[] { Clip("short moan 1"), Clip("short moan 2"), Clip("short moan 3") };
		soundMan.zombieBite = Clip("zombie bite");
		soundMan.zombieHurt = Clip("zombie hurt");
	}

	private static GameObject Box(string name, Vector3 position, Vector3 size, bool isTrigger)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = position;
		BoxCollider box = obj.AddComponent<BoxCollider>();
		box.size = size;
		// The box is centred on position, and isTrigger decides whether Physics.Raycast ignores it
		// and whether CharacterController.Move sends trigger messages for it.
		box.isTrigger = isTrigger;
		return obj;
	}

	private static Texture2D Image(string name, int width, int height)
	{
		return new Texture2D(width, height) { name = name };
	}

	private static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}
