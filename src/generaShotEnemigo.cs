/*
 * While the object named NAVE is within 25 units, this spawns copies of Objetivo in bursts: one
 * shot every INICIO.GeneMis seconds, then an extra Retardo pause after Disparos shots. The flag no
 * keeps the coroutines started each frame from firing together.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class generaShotEnemigo : MonoBehaviour {

		public GameObject Objetivo;
		private GameObject Player;
		public bool no;
		public int Disparos = 3;
		 private int Disparos2 = 3;
		public float Retardo = 2;
		
		private Quaternion rot = Quaternion.identity;
		
		  public void Start () {
			 Player = GameObject.Find("NAVE");
			 // Keeps the Inspector burst size so the count can be restored after it runs down.
			 Disparos2 = Disparos; 
		 }		
		
		
		// Update is called once per frame
		public void Update () {
		if (Vector3.Distance(Player.transform.position, transform.position) > 25) return;
		StartCoroutine("instanciar");
	
	}	
		public IEnumerator instanciar () {
	
	if (no==false) {
		no = true;
		var bala = Instantiate(Objetivo, gameObject.transform.position, rot); 
		yield return new WaitForSeconds(INICIO.GeneMis);
		Disparos = Disparos - 1;
		// Example: with Disparos 3, the third shot brings the count to 0, resets it to 3 and waits
		// Retardo longer.
		if (Disparos <= 0) {
			Disparos = Disparos2;
		    yield return new WaitForSeconds(Retardo); }
		no = false;
		}
		
	}
}
