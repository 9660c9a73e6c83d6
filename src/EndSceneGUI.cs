using UnityEngine;

public class EndSceneGUI : MonoBehaviour 
{
	public GUISkin gSkin;				//game skin/images
	public AudioClip buttonClick;		//sound for when the buttons are clicked
	public Texture2D backdrop;			//backdrop/back ground texture of the game
	public GUIStyle backgroundStyle = new GUIStyle ();
	
	private float width = Screen.width;
	private float height = Screen.height;
	private bool isLoading = false;
	private SoundManager soundMan;

	
	public void OnGUI () 
	{
		GUI.Label(new Rect(width/2 - 70, height - 500, 140, 70), "YOU ARE DEAD");
		
		//new game button 
		Rect rect = new Rect(width/2 - 70, height - 320, 140, 70);
		if (GUI.Button(rect, "New Game")) 
		{
			isLoading = true;
			
			audio.clip = buttonClick;
			audio.Play();
			print("Starting New Game");


			//define what happens when button is clicked
			Application.LoadLevel("LoadingScene");
		}
		
		//button to back to main menu
		rect = new Rect(width/2 - 70, height - 240, 140, 70);
		if (GUI.Button(rect, "Back To Menu")) 
		{
			audio.clip = buttonClick;
			audio.Play();
			print("Going to main menu");
			
			//define what happens when button is clicked
			Application.LoadLevel("Menu");
		}
		
		
		if (isLoading)
		{
			rect = new Rect(width/2 - 110, height/2 - 60, 400, 70);
			GUI.Label(rect, "Loading...", "mainMenuTitle");
		}
	}
	
	public void Awake()
	{
		soundMan = (SoundManager) Camera.main.transform.FindChild("Sound Manager").GetComponent("SoundManager");
		soundMan.PlayDeadMusic();
	}
}
