/*
 * Moves this object each frame unless INICIO.Clear is set. On touching an Untagged, Enemigo or
 * Respawn collider, it spawns another object at its position and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class moverBala : MonoBehaviour {
	public float Dir = 1;
	public float DirX;
	public GameObject Objetivo;
	public GameObject Objetivo2;
	
	private Quaternion rot = Quaternion.identity;
	
	// Use this for initialization
	public void Start () {
	if (gameObject.name == "Bala4Misil(Clone)"){ 
	 }
	
	}
	
	// Update is called once per frame
	public void Update () {
	if (INICIO.Clear) return;
	// Cannon moves at a fixed 14 units per second along local x. Bala4Misil(Clone) does not move
	// here. Anything else moves at INICIO.VeloMis, scaled by Dir on x and DirX on z.
	if (gameObject.name == "Cannon") gameObject.transform.Translate (Time.deltaTime * 14, 0, 0);
		  else if (gameObject.name == "Bala4Misil(Clone)")return;
		else gameObject.transform.Translate (Time.deltaTime * INICIO.VeloMis * Dir, 0, Time.deltaTime * INICIO.VeloMis * DirX);
		
	}
	public void OnTriggerStay(Collider bala){
	// The tag test guards the whole if/else below. Bala4Misil(Clone) spawns Objetivo2, and any
	// other object spawns Objetivo.
	if (bala.tag == "Untagged" || 
	bala.tag == "Enemigo" || 
	bala.tag == "Respawn")
		if (gameObject.name == "Bala4Misil(Clone)") {
		var bullet = Instantiate(Objetivo2, gameObject.transform.position, rot);
		Destroy(gameObject);
	    } 
		else {
		var explo = Instantiate(Objetivo, gameObject.transform.position, rot);
		Destroy(gameObject);
	    }
	}
}
