/*
 * Moves an enemy bullet aimed at the player ship and removes it after 6.2 seconds or on a hit. Its
 * forward speed grows with INICIO's bullet speed and level, and shrinks with Dif.
 */
using UnityEngine;
using System.Collections;

public class MovBalaEne : MonoBehaviour 
{
public float Velo=1;
public GameObject Objetivo;
	Quaternion rot =  Quaternion.identity; 
public bool NOLookAT; 
GameObject Player;
public float Dir;
public float DirX=1;
 // Use this for initialization 
 IEnumerator  Start () 
	  
	{
		Player = GameObject.Find("NAVE");
		if(!NOLookAT)
		{transform.LookAt(Player.transform);}
		yield return new WaitForSeconds(6.2f); 
		GameObject.Destroy(gameObject);
	}    
// Update is called once per frame    
 void Update () 
 {     
	// Forward speed is VeloMis/Dif*Velo*DirX*(LEVEL/100+1); with 20, 3, 1, 1 and level 50 that
	// gives 20/3*1.5 = 10 units per second.
	gameObject.transform.Translate(Time.deltaTime * Dir, 0, Time.deltaTime * INICIO.VeloMis/INICIO.Dif*Velo*DirX*((INICIO.LEVEL/100)+1));
	}
	
	void OnTriggerStay(Collider bala)

	{ if(bala.tag == "Untagged" || bala.tag == "Sat" || bala.tag == "Player")
			{
				GameObject cr = Instantiate(Objetivo, gameObject.transform.position, rot) as GameObject;  
				GameObject.Destroy(gameObject);
			}
	
	}
}
