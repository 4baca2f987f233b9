/*
 * Each frame, fires a bomb from this spawner when the matching static Joystick flag is set. A
 * spawner responds only to the flag whose name matches its own GameObject name. Each bomb is
 * spawned at the spawner, aimed at the object named "MIRA", and takes one from that bomb's stock
 * in INICIO.
 */
using UnityEngine;

public class GeneraBomb : MonoBehaviour {
	
	public GameObject Objetivo;  
	private GameObject MIRA;
	private Quaternion rot =  Quaternion.identity;  
	// Use this for initialization  
    void Start () {
	// Requires an object named "MIRA" in the scene, or the LookAt calls below have no target.
	MIRA = GameObject.Find("MIRA");
	}    
	// Update is called once per frame  
    void Update () {  
	instanciar();
	}

    public virtual void instanciar () {
		
			
			if(Joystick.Bomba1 == true && gameObject.name == "Bomba1")
		{	
	        GameObject cor = Instantiate(Objetivo, gameObject.transform.position, rot) as GameObject; 
			cor.transform.LookAt(MIRA.transform);
			// Clearing the flag right after spawning limits each press to one bomb.
			Joystick.Bomba1 = false;
		    INICIO.Bomb1--;
		}
			if(Joystick.Bomba2 == true && gameObject.name == "Bomba2")
		{	
	        GameObject cor2 = Instantiate(Objetivo, gameObject.transform.position, rot) as GameObject; 	
			cor2.transform.LookAt(MIRA.transform);
			Joystick.Bomba2 = false;
		    INICIO.Bomb2--;
		}
			if(Joystick.Bomba3 == true && gameObject.name == "Bomba3")
		{	
	        GameObject cor3 = Instantiate(Objetivo, gameObject.transform.position, rot) as GameObject; 	
			cor3.transform.LookAt(MIRA.transform);
			Joystick.Bomba3 = false;
		    INICIO.Bomb3--;
		}
	}	
}
