/*
 * Fires the Objetivo prefab from this object in a repeating loop while the player is alive. The
 * shot delay comes from shared values in INICIO.
 */
using UnityEngine;
using System.Collections;

public class GeneraShot : MonoBehaviour {
	
	public GameObject Objetivo; 
	public bool no;
	private float Balas;
	private Quaternion rot =  Quaternion.identity;  
	// Use this for initialization  
    void Start () {
	}    
	// Update is called once per frame  
    void Update () {  
     if(INICIO.Muerto == true) {return;}
	StartCoroutine(instanciar());
	}

    public virtual IEnumerator  instanciar () 
    {
		// Update starts this coroutine every frame, and the flag makes all but one running copy
		// return at once.
		if(!no)
		{
			no = true;
	        GameObject objeto = Instantiate(Objetivo, gameObject.transform.position, rot) as GameObject;  
		if(INICIO.ARMAS==4){Balas=0.1f;}
		if(INICIO.ARMAS>=6 && Objetivo.name=="Bala3"){Balas=2;}
			// With GeneMis 0.6, Balas 0 and Velocidad 100, the wait is 0.6 + 0 - 0.1 = 0.5 s.
			yield return new WaitForSeconds(INICIO.GeneMis+Balas-(INICIO.Velocidad/1000));
			no = false;
		}
		
	}		
}
