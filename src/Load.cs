/*
 * Sets a fullscreen resolution, then scales this object's GUITexture pixel inset by the ratio of
 * the actual screen size to 555 by 987 and enables its Animator. Once the LOAD flag is true, carga
 * reapplies the resolution and loads the Menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Load : MonoBehaviour {
	
	public bool LOAD;
	
	 public IEnumerator Start () {
		// This is integer division: with screen.btn at 0 the request is 555 by 987, and at 1 it is
		// 277 by 493.
		Screen.SetResolution(555 / (screen.btn + 1), 987 / (screen.btn + 1), true);
	Screen.sleepTimeout = -1;
	INICIO.Cargar = true;
	// SetResolution takes effect after the current frame, so this wait lets Screen.width and
	// Screen.height report the new size before the inset is scaled.
	yield return new WaitForSeconds(1);
	// pixelInset is a Rect struct, so each field is changed on a copy and written back. Example: a
	// width of 100 on a 1110-wide screen becomes 200.
	var ancho = Screen.width * GetComponent<GUITexture>().pixelInset.width/555;
	var insetAncho = GetComponent<GUITexture>().pixelInset;
	insetAncho.width = ancho;
	GetComponent<GUITexture>().pixelInset = insetAncho;
	var alto = Screen.height * GetComponent<GUITexture>().pixelInset.height/987;
	var insetAlto = GetComponent<GUITexture>().pixelInset;
	insetAlto.height = alto;
	GetComponent<GUITexture>().pixelInset = insetAlto;
	var posX = GetComponent<GUITexture>().pixelInset.x * Screen.width/555;
	var insetX = GetComponent<GUITexture>().pixelInset;
	insetX.x = posX;
	GetComponent<GUITexture>().pixelInset = insetX;
	var posY = GetComponent<GUITexture>().pixelInset.y * Screen.height/987;
	var insetY = GetComponent<GUITexture>().pixelInset;
	insetY.y = posY;
	GetComponent<GUITexture>().pixelInset = insetY;
	yield return new WaitForSeconds(0.1f);
	var anim=GetComponent<Animator>();
	anim.enabled = true;
	}
	
	public void Update () {
	// carga is started by name on each frame for as long as LOAD is true.
	if (LOAD) StartCoroutine("carga");
	}
	
	public IEnumerator carga () {
	Screen.SetResolution(555 / (screen.btn + 1), 987 / (screen.btn + 1), true);
	yield return new WaitForSeconds(0.1f);
	Application.LoadLevel ("Menu");
	}
	
}
