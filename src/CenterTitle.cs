/*
 * Centers the attached GUI texture horizontally once at start, with y offset screen height minus
 * twice its height.
 */
using UnityEngine;

public class CenterTitle : MonoBehaviour {

	void Start () 
	{
		Rect rect = guiTexture.pixelInset;
		
		rect.x = Screen.width/2 - guiTexture.pixelInset.width/2;
		rect.y = Screen.height - guiTexture.pixelInset.height*2;
		guiTexture.pixelInset = rect;
	}
	

	void Update () {


	}
}
