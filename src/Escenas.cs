/*
 * Each frame, unless INICIO.Clear is set, activates one cf object chosen by INICIO.LEVEL in
 * five-level bands; nothing here deactivates any.
 */
using UnityEngine;

[System.Serializable]
public class Escenas : MonoBehaviour {
	public GameObject[] cf;
	public virtual void Start () {

}
	
	
	public virtual void Update () {
		if (INICIO.Clear) return ;
		// Example: LEVEL 23 activates cf[2]. Indexes 8 and 9 each serve two bands, and level 60
		// and up reads cf[10], so cf needs eleven entries.
		if (INICIO.LEVEL < 5) cf[0].SetActive(true);
		if (INICIO.LEVEL >= 5 && INICIO.LEVEL < 10) cf[8].SetActive(true);
		if (INICIO.LEVEL >= 10 && INICIO.LEVEL < 15) cf[9].SetActive(true);
		if (INICIO.LEVEL >= 15 && INICIO.LEVEL < 20) cf[1].SetActive(true);
		if (INICIO.LEVEL >= 20 && INICIO.LEVEL < 25) cf[2].SetActive(true);
		if (INICIO.LEVEL >= 25 && INICIO.LEVEL < 30) cf[3].SetActive(true);
		if (INICIO.LEVEL >= 30 && INICIO.LEVEL < 35) cf[4].SetActive(true);
		if (INICIO.LEVEL >= 35 && INICIO.LEVEL < 40) cf[5].SetActive(true);
		if (INICIO.LEVEL >= 40 && INICIO.LEVEL < 45) cf[6].SetActive(true);
		if (INICIO.LEVEL >= 45 && INICIO.LEVEL < 50) cf[7].SetActive(true);
		if (INICIO.LEVEL >= 50 && INICIO.LEVEL < 55) cf[8].SetActive(true);
		if (INICIO.LEVEL >= 55 && INICIO.LEVEL < 60) cf[9].SetActive(true);
		if (INICIO.LEVEL >= 60) cf[10].SetActive(true);
		
}
}
