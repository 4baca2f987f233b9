/*
 * Turns the first touch into game actions by raycasting it into the scene and reacting to the
 * collider hit. Ending a touch on a named button changes static state in INICIO, loads a scene,
 * sets the resolution or opens a page; beginning one adjusts counters or advances the level.
 * Touching or dragging on an object tagged Fondo moves BOLA to the hit point.
 */
using System;
using UnityEngine;

[Serializable]
public class toque : MonoBehaviour
{
	[NonSerialized]
	public static int tapCount;

	[NonSerialized]
	public static bool CamNoMov;

	[NonSerialized]
	public static bool NoMoveZoom;

	[NonSerialized]
	public static bool EsperarCAM;

	private float x;

	private float z;

	public Transform BOLA;

	public Transform CAM;

	private float s;

	private bool d;

	private Quaternion rot    = default(Quaternion);

	public GameObject Arrows;

	private Animator Anix;

	public toque()
	{
		rot = Quaternion.identity;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			// Only touch 0 is read; a touch that hits no collider is ignored.
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(ray, out raycastHit))
			{
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					if (raycastHit.collider.gameObject.name == "PLAY")
					{
						INICIO.Run = true;
						INICIO.Clear = false;
						// Enemy count grows by two per level, so LEVEL 3 gives 10 + 6 = 16.
						INICIO.Enemigos = (int)(10 + INICIO.LEVEL * 2);
						INICIO.Energia = 100;
						INICIO.Muerto = false;
						Application.LoadLevel("Escenario");
					}
					if (raycastHit.collider.gameObject.name == "Store")
					{
						Application.LoadLevel("Store");
					}
					if (raycastHit.collider.gameObject.name == "Scenes")
					{
						INICIO.Salvar = true;
						Application.LoadLevel("Escenas");
					}
					if (raycastHit.collider.gameObject.name == "HDOn")
					{
						// Dividing by 1 + screen.btn scales the size down by the chosen screen
						// option, so btn 1 turns 360 by 640 into 180 by 320.
						Screen.SetResolution(360 / (1 + screen.btn), 640 / (1 + screen.btn), true);
						INICIO.HD = false;
					}
					if (raycastHit.collider.gameObject.name == "HDOff")
					{
						Screen.SetResolution(720 / (1 + screen.btn), 1280 / (1 + screen.btn), true);
						INICIO.HD = true;
					}
					if (raycastHit.collider.gameObject.name == "Connect")
					{
						INICIO.Now = true;
						Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
					}
					// Set after every ended touch on any collider, whichever button was hit; the
					// Fondo branch below clears it while a touch begins or moves there.
					Mover.BolaCol = true;
				}
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					if (Application.loadedLevelName == "Escenario")
					{
						if (!INICIO.TUTO)
						{
							INICIO.TUTO = true;
						}
					}
					if (raycastHit.collider.gameObject.name == "Mas")
					{
						INICIO.NAVES++;
					}
					if (raycastHit.collider.gameObject.name == "Menos")
					{
						INICIO.NAVES--;
					}
					INICIO.Botons = raycastHit.collider.gameObject;
					if (raycastHit.collider.gameObject.name == "Clear")
					{
						INICIO.Clear = true;
						INICIO.ORO += INICIO.Bonus;
						INICIO.LEVELMAX++;
						// LEVEL is raised before the enemy count is computed, so the count is for
						// the new level: LEVEL 4 becomes 5 and Enemigos 20.
						INICIO.LEVEL += 1;
						INICIO.Enemigos = (int)(10 + INICIO.LEVEL * 2);
						INICIO.Salvar = true;
						Application.LoadLevel("Escenas");
					}
					if (raycastHit.collider.gameObject.name == "KOscene")
					{
						INICIO.Salvar = true;
						Application.LoadLevel("Escenas");
					}
					if (raycastHit.collider.gameObject.name == "KO")
					{
						if (Conexion.NETs)
						{
							INICIO.Salvar = true;
						}
						Application.Quit();
					}
				}
				if (Input.GetTouch(0).phase != TouchPhase.Began && Input.GetTouch(0).phase != TouchPhase.Moved)
				{
				}
				else if (raycastHit.collider.gameObject.tag == "Fondo")
				{
					x = raycastHit.point.x;
					z = raycastHit.point.z;
					Mover.BolaCol = false;
					// Transform.position returns a copy, so each axis is changed on a local vector
					// and written back; y is kept.
					Vector3 vector = BOLA.transform.position;
					vector.x = x;
					BOLA.transform.position = vector;
					Vector3 position = BOLA.transform.position;
					position.z = z;
					BOLA.transform.position = position;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
