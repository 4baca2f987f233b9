/*
 * Spawns the Objetivo prefab every vel seconds while INICIO.Enemigos is above zero.
 */
using UnityEngine;
using System.Collections;

public class Generar : MonoBehaviour {
	
	public GameObject Objetivo;  
	public bool no;
	Quaternion rot =  Quaternion.identity;  
	public float vel;
	// Use this for initialization  
    IEnumerator Start () {  
	// Spawning stays locked for the first vel seconds, as long as the flag starts out true.
	yield return new WaitForSeconds(vel);
		no = false;
	}    
	// Update is called once per frame  
    void Update () {  
	if (INICIO.Enemigos <= 0){ return; }
	StartCoroutine(instanciar());
	}

    public virtual IEnumerator instanciar () {
		// Only one spawn cycle runs at a time, even though Update starts a coroutine every frame.
		if(!no)
		{
			no = true;
	        GameObject objeto = Instantiate(Objetivo, gameObject.transform.position, rot) as GameObject;  
			yield return new WaitForSeconds(vel);
			no = false;
		}
	}	
}
