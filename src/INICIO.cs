/*
 * Holds the game's shared state in static fields: shop prices, upgrades, bomb and module stock,
 * gold, level, enemies left and player status. Other scripts read and write these statics
 * directly, so the values belong to no single instance and outlive it. The instance drives the
 * HUD: it turns on satellites to match Module at start, then every frame updates the counters, the
 * energy and turbo bars, the active weapon and bomb icons, and the stage-clear screen.
 */
using UnityEngine;

public class INICIO : MonoBehaviour 
{
	[System.NonSerialized]
	public static int PrecioSpeed = 160;
	[System.NonSerialized]
	public static int PrecioDefensa = 230;
	[System.NonSerialized]
	public static int PrecioPoder = 580;
	[System.NonSerialized]
	public static int PrecioMisiles = 340;
	[System.NonSerialized]
	public static int PrecioARMAS = 490;
	[System.NonSerialized]
	public static int PrecioVeloMis = 285;
	[System.NonSerialized]
	public static int PrecioBomb1 = 120;
	[System.NonSerialized]
	public static int PrecioBomb2 = 220;
	[System.NonSerialized]
	public static int PrecioBomb3 = 320;
	[System.NonSerialized]
	public static int PrecioModule = 1320;
	[System.NonSerialized]
	public static string Boton;
	[System.NonSerialized]
	public static GameObject Botons;
	/// <summary>
	/// Turbo amount on a 0–100 scale. It sets the height of the BT bar and shortens the shot delay
	/// in GeneraShot by Velocidad/1000 seconds.
	/// </summary>
	[System.NonSerialized]
	public static float Velocidad;
	[System.NonSerialized]
	public static float Defensa;
	[System.NonSerialized]
	public static int Poder;
	[System.NonSerialized]
	public static int NAVES;
	[System.NonSerialized]
	public static bool COST1=true;
	[System.NonSerialized]
	public static bool COST2;
	[System.NonSerialized]
	public static bool COST3;
	[System.NonSerialized]
	public static bool COST4;
	[System.NonSerialized]
	public static int Bomb1;
	[System.NonSerialized]
	public static int Bomb2;
	[System.NonSerialized]
	public static int Bomb3;
	[System.NonSerialized]
	public static int Module;
	[System.NonSerialized]
	public static bool HD=true;
	[System.NonSerialized]
	public static bool Clear;
	[System.NonSerialized]
	public static bool FADE;
	[System.NonSerialized]
	public static bool Run;
	[System.NonSerialized]
	public static bool TUTO;
	[System.NonSerialized]
	public static bool Now;
	/// <summary>
	/// Index of the active weapon, from 0 to 6; each value turns on exactly one of Shot1 through
	/// Shot7.
	/// </summary>
	[System.NonSerialized]
	public static int ARMAS;
	public GameObject Numeros;
	[System.NonSerialized]
	public static float Energia=100;
	[System.NonSerialized]
	public static float Turbo=100;
	[System.NonSerialized]
	public static float VeloMis=20;
	[System.NonSerialized]
	public static float GeneMis=0.6f;
	[System.NonSerialized]
	public static float Dif=3;
	/// <summary>
	/// Level number as a float. Spawners compare it against thresholds, and enemy bullets move
	/// faster by LEVEL/100.
	/// </summary>
	[System.NonSerialized]
	public static float LEVEL=1;
	[System.NonSerialized]
	public static int LEVELMAX=1;
	/// <summary>
	/// Enemies left in the stage; at zero or below, Generar stops spawning and the stage-clear
	/// screen appears.
	/// </summary>
	[System.NonSerialized]
	public static int Enemigos=10;
	[System.NonSerialized]
	public static bool Salvar;
	[System.NonSerialized]
	public static bool Cargar;
	[System.NonSerialized]
	public static bool Sonido;
	[System.NonSerialized]
	public static int ORO;
	[System.NonSerialized]
	public static int Bonus=100;
	[System.NonSerialized]
	public static bool Muerto;
	Quaternion rot =  Quaternion.identity;  
	public GameObject BV;
	public GameObject BT;
	public GameObject Damage;
	public GameObject Sat1;
	public GameObject Sat2;
	public GameObject Sat3;
	public GameObject Sat4;
	public GameObject StageClear;

	float bv;
	float bt;
	public GameObject Shot1;
	public GameObject Shot2;
	public GameObject Shot3;
	public GameObject Shot4;
	public GameObject Shot5;
	public GameObject Shot6;
	public GameObject Shot7;
	public GameObject Gold;
	public GameObject Bomba1;
	public GameObject Bomba2;
	public GameObject Bomba3;
	// Use this for initialization
	void Start () 
	{
		// The starting y scales are the full-bar sizes, and each frame's bar height is a
		// percentage of them.
		bv = BV.transform.localScale.y;
		bt = BT.transform.localScale.y;	

		// Modules add up, so Module 3 turns on Sat1, Sat2 and Sat3.
		if(Module>=1){Sat1.SetActive(true);}
		if(Module>=2){Sat2.SetActive(true);}
		if(Module>=3){Sat3.SetActive(true);}
		if(Module>=4){Sat4.SetActive(true);}

	}
	
	// Update is called once per frame
	void Update () 
	{
	
		Numeros.GetComponent<TextMesh>().text = Enemigos+"";
		Gold.GetComponent<TextMesh>().text = ORO+"";

		// The turbo drains by 0.005 each frame, not each second, so a full 100 takes 20000 frames
		// to empty.
		if(Velocidad>0){Velocidad-=0.005f;}
		// Energy 50 with a starting scale of 2 gives a bar height of 1.
		float sim = bv * Energia/100;
		Vector3 sim2 = BV.transform.localScale;

		sim2.y = sim;
		BV.transform.localScale = sim2;
		float sim6 = bt * Velocidad/100;
		sim2 = BT.transform.localScale;


		sim2.y = sim6;
		BT.transform.localScale = sim2;
		// Velocidad can fall just below zero, for example 0.003 - 0.005 = -0.002, which would give
		// a negative scale, so the bar is clamped to 0.
		if(BT.transform.localScale.y <= 0)
		{
		Vector3 sim20 = BT.transform.localScale;

			sim20.y = 0;
			BT.transform.localScale = sim20;
		}
		if(BV.transform.localScale.y <= 0)
		{
		sim2 = BV.transform.localScale;
			sim2.y = 0;
			BV.transform.localScale = sim2;
		}




		if(ARMAS==0){Shot1.SetActive(true);}else{Shot1.SetActive(false);}
		if(ARMAS==1){Shot2.SetActive(true);}else{Shot2.SetActive(false);}
		if(ARMAS==2){Shot3.SetActive(true);}else{Shot3.SetActive(false);}
		if(ARMAS==3){Shot4.SetActive(true);}else{Shot4.SetActive(false);}
		if(ARMAS==4){Shot5.SetActive(true);}else{Shot5.SetActive(false);}
		if(ARMAS==5){Shot6.SetActive(true);}else{Shot6.SetActive(false);}
		if(ARMAS==6){Shot7.SetActive(true);}else{Shot7.SetActive(false);}
		// Energia is clamped only after it has been used for the bar this frame.
		if(Energia <= 0){Energia=0;}
		if(Energia >= 100){Energia=100;}
		if(Enemigos <= 0)
		{Enemigos=0; StageClear.SetActive(true);
		// The stage-clear bonus grows with the level: LEVEL 5 gives 100 + 50 = 150.
		Bonus=(int)(100+LEVEL*10);}
		// Each bomb button is shown only while its stock is above zero, which also stops
		// GeneraBomb spawners on hidden buttons.
		if(Bomb1 >0){Bomba1.SetActive(true);}else{Bomba1.SetActive(false);}
		if(Bomb2 >0){Bomba2.SetActive(true);}else{Bomba2.SetActive(false);}
		if(Bomb3 >0){Bomba3.SetActive(true);}else{Bomba3.SetActive(false);}



	}
}
