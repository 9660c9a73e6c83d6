/*
 * Shows five instruction images in turn, advancing one per key press and loading the menu scene
 * after the last. Each image is scaled to fit the screen with its aspect ratio kept and centered,
 * and placement is recomputed after every change.
 */
using UnityEngine;

public class InstructionsScript : MonoBehaviour 
{
	public Texture pic1;
	public Texture pic2;
	public Texture pic3;
	public Texture pic4;
	public Texture pic5;
	
	private GUITexture currentTexture;
	private int showPic = 1;
	
	private void Awake()
	{
		currentTexture = (gameObject.GetComponent( "GUITexture" ) as GUITexture);
	}
	
	private void Start () 
	{
		currentTexture.texture = pic1;
		ShowTexture();
	}
	
	private void ShowTexture()
	{
		int picHeight = currentTexture.texture.height;
		int picWidth = currentTexture.texture.width;
		int screenHeight = Screen.height;
		int screenWidth = Screen.width;
		
		float screenAspect = (float)screenWidth/screenHeight;
		float picAspect = (float)picWidth/picHeight;
		
		int adjustWidth;
		int adjustHeight;
		
		// Pictures narrower than the screen fill the height, others the width; e.g. 800x600 on
		// 1920x1080 gives 1440x1080 at x 240.
		if(picAspect <= screenAspect )			//use screen height to adjust width
		{
			adjustHeight = screenHeight;
			adjustWidth = (int)(screenHeight * picAspect);
		}
		else 		//use screen width to adjust height
		{
			adjustWidth = screenWidth;
			adjustHeight = (int)(adjustWidth / picAspect);
		}
		float xpos = screenWidth/2 - adjustWidth/2;
		currentTexture.pixelInset = new Rect(  xpos, (screenHeight-adjustHeight)/2f , adjustWidth, adjustHeight);
	}
	
	
	
	private void Update () 
	{
		if(Input.anyKeyDown)
		{
			// The counter increments before the checks, so the first press shows pic2 and the
			// fifth press loads the menu.
			showPic++;
			if(showPic == 1)
				currentTexture.texture = pic1;
			if(showPic == 2)
				currentTexture.texture = pic2;
			if(showPic == 3)
				currentTexture.texture = pic3;
			if(showPic == 4)
				currentTexture.texture = pic4;
			if(showPic == 5)
				currentTexture.texture = pic5;
			if(showPic == 6)
				Application.LoadLevel("Menu");
			
			ShowTexture();
		}
	}
}
