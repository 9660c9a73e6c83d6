using UnityEngine;
using System;

// This script shows how normal guiTexts are composed independent from
// the resolution. 
public class GameHud : MonoBehaviour {
    public GUISkin guiSkin;
    public Texture2D healthImage;			//health image
    public Texture2D assaultRifleImage;		//assault rifle image
    public Texture2D rifleImage;			//rifle image
    public Texture2D shotgunImage;			//shotgun image
    public Texture2D pistolImage;			//pistol image
    public Texture2D survivorImage;			//survivor image
    public Texture2D zombieImage;			//zombie image
    public Texture2D wallImage;				//wall image
	public Texture2D barrelImage;			//barrel image
	public Texture2D turretImage;			//turret image
	public Texture2D gascanImage;			//gas can image
	public Texture2D decoyImage;			//decoy image
	public Texture2D nukeImage;				//nuke image

    public bool showGUI = true; // Show GUI elements. Set to false to disable.
    
    //settings for health hud
    public float nativeVerticalResolution = 1200; // Use a 1200 vertical resolution.
    public Vector2 healthImageOffset = new Vector2(20,300); // Offset from center of healt image
    public Vector2 healthCountOffset = new Vector2(100,300); // Offset from center of healt count
    public Vector2 weaponImageOffset = new Vector2(-70,-100); // Offset from center of gun image from bottom right of screen
    public Vector2 ammoCountOffset = new Vector2(350,161); // Offset from center of gun count from bottom right of screen
    public Vector2 survivorImageOffset = new Vector2(-70,-100); // Offset from center of survivor image from bottom right of screen
    public Vector2 survivorCountOffset = new Vector2(391,161); // Offset from center of survivor count from bottom right of screen
	public Vector2 zombieImageOffset = new Vector2(-70,-100); // Offset from center of zombie image from bottom right of screen
	public Vector2 zombieCountOffset = new Vector2(391,161); // Offset from center of zombie count from bottom right of screen
	public Vector2 defenseImageOffset = new Vector2(-50,-10); // Offset from center of defense item image from bottom right of screen
	public Vector2 defenseCountOffset = new Vector2(391,161); // Offset from center of defense item count from bottom right of screen
	public Vector2 dayCountOffset = new Vector2(175, 1100);
	public Vector2 dayOrNightOffset = new Vector2(175, 1175);
	public Vector2 countdownOffset = new Vector2(450, 1100);
	public Vector2 countdownText = new Vector2(500, 1175);


    //constants 
    private int nextTip;									//next tip to display
    private string tip;
    private bool showTips = true;
    private float width = Screen.width;						//width of screen
    private float height = Screen.height; 					//height of screen
    private bool showQuit;									//flag to show quit menu
    private PlayerStatus playerInfo;						//player info about inventory 
	private ZombieSpawnAI zombieSpawn;
	private float nukeCountdown = 300;
        
    public void Awake() 
	{
		tip = "Tip: Your character runs slower when running backwards, but can outrun most zombies when running forwards.";
		nextTip = 0;
		
		//Look for player's status manager
		playerInfo = (PlayerStatus) FindObjectOfType(typeof(PlayerStatus));
		zombieSpawn = (ZombieSpawnAI) FindObjectOfType(typeof(ZombieSpawnAI));
		// Only a missing PlayerStatus is logged, but doGUI and Update call into both playerInfo
		// and zombieSpawn every frame, so both objects must exist in the scene.
		if (!playerInfo)
		{
			Debug.Log("No link to player's state manager.");
		}
	}
    
    public void OnGUI() 
	{
       if (showGUI)
            doGUI();
    }
    
    
    public void doGUI() 
	{
        GUI.skin = guiSkin;
        
        // Scale the GUI to the native vertical resolution
        GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, 
		                            new Vector3 (Screen.height/nativeVerticalResolution, 
		                                         Screen.height/nativeVerticalResolution, 1));

		// Every position below is in native units of a screen 1200 high. The matrix above scales
		// by Screen.height/nativeVerticalResolution, so on a 600-pixel-high screen a label at y
		// 1100 lands at pixel 550.
		DrawImageBottomAligned(survivorImageOffset,survivorImage);
		DrawLabelBottomAligned(survivorCountOffset,playerInfo.GetNumSurvivors().ToString());

		DrawImageBottomAligned(zombieImageOffset,zombieImage);
		DrawLabelBottomAligned(zombieCountOffset,playerInfo.GetZombiesKilled().ToString());

        // Show health
		DrawImageBottomAligned(healthImageOffset,healthImage);
		DrawLabelBottomAligned(healthCountOffset,playerInfo.GetNumHealth().ToString());


		if(playerInfo.nukeIsUsed)
		{
			DrawLabelBottomRightText(countdownText, "Countdown:");
			
			DrawLabelBottomRightText(countdownOffset, nukeCountdown.ToString());
			// OnGUI runs once per GUI event, several times a frame, so the countdown only ticks on
			// Repaint. Ticking on every event would use up the 300 seconds faster than real time.
			if(Event.current.type == EventType.Repaint)
				nukeCountdown -= Time.deltaTime;
			if(nukeCountdown < 0)
			{
				Application.LoadLevel("Nuke Scene");
			}
		}
		
		//gun information
		int activeGun = playerInfo.GetActiveGun();
		// Gun indices 0 to 4 match the range Update cycles through with the up and down arrows.
		if (activeGun == 0)
		{
			DrawImageBottomAligned(weaponImageOffset,pistolImage);
			DrawLabelBottomAligned(ammoCountOffset, "--");
		}
		else if (activeGun == 1)
		{
			DrawImageBottomAligned(weaponImageOffset, shotgunImage);
			DrawLabelBottomAligned(ammoCountOffset, "Shotgun");
		}
		else if (activeGun == 2)
		{
			DrawImageBottomAligned(weaponImageOffset, rifleImage);
			DrawLabelBottomAligned(ammoCountOffset, "Sniper");
		}
		else if (activeGun == 3)
		{
			DrawImageBottomAligned(weaponImageOffset, assaultRifleImage);
			DrawLabelBottomAligned(ammoCountOffset, "AK-47");
		}
		else if (activeGun == 4)
		{
			DrawImageBottomAligned(weaponImageOffset, pistolImage);
			DrawLabelBottomAligned(ammoCountOffset, "Rocket");
		}
	
		//defenese items
		int defenseItem = playerInfo.GetActiveDefense();
		// Defense indices 0 to 5 match the wrap bounds of the left and right arrows in Update.
		if(defenseItem == 0)
		{
			DrawImageBottomRightAligned(defenseImageOffset, wallImage);
			DrawLabelBottomRightAligned(defenseCountOffset, playerInfo.GetNumWalls().ToString());
		}
		else if(defenseItem == 1)
		{
			DrawImageBottomRightAligned(defenseImageOffset, barrelImage);
			DrawLabelBottomRightAligned(defenseCountOffset, playerInfo.GetNumExplodingBarrels().ToString());
		}
		else if(defenseItem == 2)
		{
			DrawImageBottomRightAligned(defenseImageOffset, turretImage);
			DrawLabelBottomRightAligned(defenseCountOffset, playerInfo.GetNumTurrets().ToString());
		}
		else if(defenseItem == 3)
		{
			DrawImageBottomRightAligned(defenseImageOffset, gascanImage);
			DrawLabelBottomRightAligned(defenseCountOffset, playerInfo.GetNumGasCans().ToString());
		}
		else if(defenseItem == 4)
		{
			DrawImageBottomRightAligned(defenseImageOffset, decoyImage);
			DrawLabelBottomRightAligned(defenseCountOffset, playerInfo.GetNumDecoys().ToString());
		}
		else if(defenseItem == 5)
		{
			DrawImageBottomRightAligned(defenseImageOffset, nukeImage);
			// The nuke count is shown as 0 or 1 from OwnsNuke, not read from a stored number.
			int numNukes = 0;
			if(playerInfo.OwnsNuke())
			{
				numNukes = 1;
			}	
			DrawLabelBottomRightAligned(defenseCountOffset,numNukes.ToString());
		}


		if(zombieSpawn.isNight)
		{
			DrawLabelBottomRightText(dayOrNightOffset, "Night");
		}
		else
		{
			DrawLabelBottomRightText(dayOrNightOffset, "Day");
		}
		DrawLabelBottomRightAligned(dayCountOffset, zombieSpawn.getDayCount().ToString());

		
        // For displaying the tips / instructions, position everything
        // in the middle of the screen. 
        float nativeHorizontalResolution = (nativeVerticalResolution / Screen.height) * Screen.width;
		// nativeHorizontalResolution is the screen width in native units. At 1920x1080 it is
		// 1200/1080*1920 ≈ 2133, so the centre is about 1067.
		if(showTips)
		{
			GUI.Box(new Rect (nativeHorizontalResolution/2 - 600, nativeVerticalResolution/2, 1200, 90), 
		        tip + "\n\nPress 't' to show/close tips");
			Rect rect = new Rect(nativeHorizontalResolution/2 + 340, nativeVerticalResolution/2 + 33, 250, 45);
	
			if (GUI.Button(rect, "Previous Tip")) 
			{
				// Tip indices wrap over 0 to 16, which must match the seventeen cases in Update.
				nextTip--;
				if(nextTip < 0)
					nextTip = 16;
			}
			rect = new Rect(nativeHorizontalResolution/2 - 590, nativeVerticalResolution/2 + 33, 250, 45);
			if (GUI.Button(rect, "Next Tip")) 
			{
				nextTip++;
				if(nextTip > 16)
					nextTip = 0;
			}
		}
		
		// The quit box is drawn at the same centred height as the tips box. Update hides the tips
		// whenever Escape toggles this.
		if(showQuit)
		{
			GUI.Box(new Rect (nativeHorizontalResolution/2 - 150, nativeVerticalResolution/2, 300, 90), 
			        "Are you sure you want to quit?");	
			
			Rect rect = new Rect(nativeHorizontalResolution/2 + 60, nativeVerticalResolution/2 + 33, 80, 45);
			if (GUI.Button(rect, "No")) 
			{
				showQuit = false;
			}
			
			rect = new Rect(nativeHorizontalResolution/2 - 140, nativeVerticalResolution/2 + 33, 80, 45);
			if (GUI.Button(rect, "Yes")) 
			{
				Application.LoadLevel("Menu");
			}
		}
    }

    // Draw a texture so that it's bottom top left is bottom aligned in the GUI
    void DrawImageBottomAligned(Vector2 pos, Texture2D image)
    {
        // pos.y is the gap between the bottom edge and the bottom of the image. A 64-high image at
        // offset y 300 gets its top at 1200-64-300 = 836.
        GUI.Label (new Rect (pos.x,nativeVerticalResolution-image.height-pos.y, 
		                     image.width, image.height), image);
    }
    
    // Draw a label so that it's top left is bottom aligned in the GUI
    void DrawLabelBottomAligned (Vector2 pos, String text)
    {
        // pos.y is the gap from the bottom edge to the top of a fixed 300x100 label.
        GUI.Label (new Rect (pos.x,nativeVerticalResolution-pos.y, 300, 100), text);
    }
	
	// Draw a texture so that it's bottom right is bottom aligned in the GUI
	void DrawImageBottomRightAligned(Vector2 pos, Texture2D image)
	{
        float nativeHorizontalResolution = (nativeVerticalResolution / Screen.height) * Screen.width;
        // pos.x is the gap from the right edge to the image's right side. A negative offset, as in
        // the default defenseImageOffset, moves the image right and down by that amount.
        GUI.Label (new Rect (nativeHorizontalResolution-pos.x-image.width,
                             nativeVerticalResolution-image.height-pos.y, 
                             image.width, image.height), image);
	}
	
	// Draw a label so that it's bottom right is bottom aligned in the GUI
	void DrawLabelBottomRightAligned (Vector2 pos, String text)
	{
        float nativeHorizontalResolution = (nativeVerticalResolution / Screen.height) * Screen.width;
        // Here pos.x measures from the right edge to the label's left side, in a 100x100 box.
        GUI.Label (new Rect (nativeHorizontalResolution-pos.x,nativeVerticalResolution-pos.y, 100, 100), text);
	}

	// Draw a label so that it's bottom right is bottom aligned in the GUI
	void DrawLabelBottomRightText (Vector2 pos, String text)
	{
		float nativeHorizontalResolution = (nativeVerticalResolution / Screen.height) * Screen.width;
		// This uses the same placement as DrawLabelBottomRightAligned but a 300x300 box, for
		// longer words such as "Countdown:".
		GUI.Label (new Rect (nativeHorizontalResolution-pos.x,nativeVerticalResolution-pos.y, 300, 300), text);
	}

	//updates the tips
    private void Update ()
	{

		// This runs every frame so tip always follows nextTip, including changes made by the
		// buttons in doGUI.
		if(nextTip == 0)
		tip = "Tip: Your character runs slower when running backwards, but can outrun most zombies when running forwards.";
		if(nextTip == 1)
			tip = 
				"Tip: Find survivors to man turrets. Escort survivors back to your home base to add the survivor to your survivor count.";
		if(nextTip == 2)
			tip = "Tip: Zombies will attack survivors that you are escorting. Protect them.";
		if(nextTip == 3)
			tip = "Tip: Search indoor location for items to help defend your home base at night time.";
		if(nextTip == 4)
			tip = "Tip: Every night the size of the zombie horde will increase. Be prepared.";
		if(nextTip == 5)
			tip = "Tip: Turrets and the Nuke can only be placed near the home base.";
		if(nextTip == 6)
			tip = "Tip: Decoys are useful for escaping zombies in pursuit.";
		if(nextTip == 7)
			tip = "Tip: Use your mini map to find indoor locations. If you get lost, use your compass to find the home base.";
		if(nextTip == 8)
			tip = "Tip: If your health is low, kill more zombies. Zombies will drop health randomly.";
		if(nextTip == 9)
			tip = "Tip: Your character's aim is steadier when standing still.";
		if(nextTip == 10)
			tip = "Tip: Barrels can be shot to create a deadly explosion.";
		if(nextTip == 11)
			tip = "Tip: Use the gas cans to leave behind a slippery oil slick. Zombies run slower on oil slicks.";
		if(nextTip == 12)
			tip = "Tip: Oil slicks can be ignited to slowly burn zombies by left clicking while you are near it.";
		if(nextTip == 13)
			tip = "Tip: Use walls to create a barrier between you and the zombies. Be careful. Zombies will tear walls down eventually.";
		if(nextTip == 14)
			tip = "Tip: Survivors are scattered throughout the city. Explore the city to find them.";
		if(nextTip == 15)
			tip = "Tip: An undetonated Nuke was dropped somewhere on Z-Town. Explore the city to find it.";
		if(nextTip == 16)
			tip = "Tip: When you use the Nuke, be prepared to defend yourself.";
				

		//esc button quits game
		if( Input.GetKeyDown(KeyCode.Escape) )
		{
			// Toggling the quit box also hides the tips, since both boxes share the same centred
			// height.
			showQuit = !showQuit;
			if(showTips)
				showTips = false;
		}

		// left arrow for defense items switch

		// right arrow for defense items switch

		int defenseNum = playerInfo.GetActiveDefense();
		// Both values are read every frame and written back through the setters at the end, even
		// when no key was pressed.
		int gunNum = playerInfo.GetActiveGun();
		if( Input.GetKeyDown(KeyCode.LeftArrow) )
		{
			defenseNum--;
			if(defenseNum < 0)
			{
				defenseNum = 5;
			}
		}
		if( Input.GetKeyDown(KeyCode.RightArrow) )
		{
			defenseNum++;
			if(defenseNum > 5)
			{
				defenseNum = 0;
			}
		}
		
		// up arrow for guns switch
		if( Input.GetKeyDown(KeyCode.UpArrow) )
		{
			gunNum++;
			if(gunNum > 4)
			{
				gunNum = 0;
			}
			// This skips guns the player does not own. The loop only ends if at least one of guns
			// 0 to 4 is owned.
			while (!playerInfo.getOwnsGun(gunNum))
			{
				gunNum++;
				if(gunNum > 4)
				{
					gunNum = 0;
				}
			}
		}
		if( Input.GetKeyDown(KeyCode.T) )
		{
			showTips = !showTips;
		}
		// down arrow for guns switch
		if( Input.GetKeyDown(KeyCode.DownArrow) )
		{
			gunNum--;
			if(gunNum < 0)
			{
				gunNum = 4;
			}
			while (!playerInfo.getOwnsGun(gunNum))
			{
				gunNum--;
				if(gunNum < 0)
				{
					gunNum = 4;
				}
			}
		
		}
		playerInfo.SetActiveGun(gunNum);
		playerInfo.SetActiveDefense(defenseNum);
	
	}

}
