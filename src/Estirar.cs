/*
 * Stretches a GUITexture laid out for a 1280x720 screen to the real screen size when it starts,
 * and hides the texture on the object named "Sombra2" while its GUIText is empty.
 */
using UnityEngine;


public class Estirar : MonoBehaviour 
{
	void Start () 
	{
		// Width and x scale by Screen.width/1280, and height and y by Screen.height/720; on a
		// 1920x1080 screen a width of 100 becomes 150 and an x of 40 becomes 60.
		float scalingX = Screen.width * gameObject.GetComponent<GUITexture>().pixelInset.width/1280;
		Rect nuevoRect = GetComponent<GUITexture>().pixelInset;


		nuevoRect.width = scalingX;
		gameObject.GetComponent<GUITexture>().pixelInset = nuevoRect;	


		float scalingH = Screen.height * gameObject.GetComponent<GUITexture>().pixelInset.height/720;
		Rect sym = GetComponent<GUITexture>().pixelInset;
		sym.height = scalingH;
		gameObject.GetComponent<GUITexture>().pixelInset = sym;	

		float pos = gameObject.GetComponent<GUITexture>().pixelInset.x * Screen.width/1280;
		Rect sim = GetComponent<GUITexture>().pixelInset;

		sim.x = pos;
		gameObject.GetComponent<GUITexture>().pixelInset = sim;		


		float posy = gameObject.GetComponent<GUITexture>().pixelInset.y * Screen.height/720;
		nuevoRect = GetComponent<GUITexture>().pixelInset;

		nuevoRect.y = posy;
		gameObject.GetComponent<GUITexture>().pixelInset = nuevoRect;	
	}
	
	void Update () 
	{

		// Any other object, or a Sombra2 whose text is not empty, gets its texture enabled again
		// every frame.
		if(gameObject.name == "Sombra2" && GetComponent<GUIText>().text == string.Empty)
		{
			GetComponent<GUITexture>().enabled = false;
		}
		else
		{
			GetComponent<GUITexture>().enabled = true;
		}
	}
}
