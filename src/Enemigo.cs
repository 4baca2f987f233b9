using UnityEngine;
using System.Collections;

[System.Serializable]
public class Enemigo : MonoBehaviour {

	public GameObject Objetivo ;
	public GameObject Objetivo2 ;
	public GameObject[] Objeto ;
	public int Energia = 3;
	
	Quaternion rot = Quaternion.identity ;
	
	public Animator Anix ;
	public int i ;
	
	public bool RNDAnimatorON ;
	bool muerto ;
	
	public virtual IEnumerator Start () {
	// Random.Range with ints excludes the maximum, so i is a valid index from 0 to Objeto.Length -
	// 1. It picks the drop spawned on death.
	i = Random.Range (0,Objeto.Length); //RANDOM ENEMIGOS
	if (RNDAnimatorON) {
	yield return new WaitForSeconds (Random.Range (0,1.1f)); //INICIO ALEATORIO ENEMIGOS
	Anix.enabled = true ;
	}
	if (!RNDAnimatorON) Anix.enabled = true ;
	
	// Integer division adds one point per full five levels: base 3 at level 12 gives 3 + 2 = 5.
	Energia = Energia + ((int)INICIO.LEVEL / 5) ; //SUBIDA DE LA ENERGIA CON EL NIVEL
	}
		
	public virtual void Update () {
		
}

	public virtual IEnumerator OnTriggerEnter (Collider obj) {
		
		if (obj.tag == "Finish") Destroy (gameObject);
		
		if (obj.tag == "Bala" || obj.tag == "Bomba" || obj.tag == "Sat") {
			
			if (Anix != null) Anix.SetInteger("Estado",1);
			
			//ENERGIA DE LAS BALAS
			Energia = Energia - 1 - INICIO.Poder ;
			//SI ES BOMBA
			if (obj.tag == "Bomba") Energia = Energia - 14 ;
			//SEGUN LAS ARMAS
			if (INICIO.ARMAS >= 4) Energia = Energia - 1 ;
			if (INICIO.ARMAS >= 6 && obj.name == "Bala3(Clone)") Energia = Energia - 4 ;
			if (obj.name == "Bala4Misil(Clone)") Energia = Energia - 8 ;
			
			//EXPLOSION DE IMPACTO
			GameObject explota = (GameObject)Instantiate(Objetivo2,gameObject.transform.position,rot);
			
			// A bomb hit with Poder 0 and ARMAS 4 costs 1 + 14 + 1 = 16 energy.
			// Destroy waits for the frame's end, so a second hit in the same frame must not kill again.
			if (Energia <= 0 && !muerto) {
				muerto = true ;
				
				//EXPLOSION DE ENEMIGO
				if (Objeto[i] != null) {	
					GameObject explota2 = (GameObject)Instantiate(Objeto[i],gameObject.transform.position,rot);
				}
				
				GameObject explota1 = (GameObject)Instantiate(Objetivo,gameObject.transform.position,rot);
				INICIO.Enemigos-- ;
				INICIO.ORO = INICIO.ORO + 5 ;
				// Only a kill by damage awards gold and lowers Enemigos. Leaving through "Finish"
				// does neither.
				Destroy (gameObject);
				
			}
			
			yield return new WaitForSeconds(0.1f);
			if (Anix != null) Anix.SetInteger("Estado",0);
		}
	}


}
