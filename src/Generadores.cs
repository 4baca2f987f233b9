/*
 * Enables more spawner groups as INICIO.LEVEL rises, once when the scene starts. The thresholds
 * add up, so a level turns on its own group plus every group from lower thresholds.
 */
using UnityEngine;

public class Generadores : MonoBehaviour 
{
	
	/// <summary>
	/// Needs at least 18 entries, because indices up to 17 are used; the order of indices does not
	/// follow the order of levels.
	/// </summary>
	public GameObject[] cj;
	
	// Use this for initialization
	void Start () 
		
	{
		// For example, LEVEL 10 enables cj[0], cj[15], cj[1], cj[2], cj[3] and cj[5].
		if(INICIO.LEVEL >= 1){cj[0].SetActive(true);}
		if(INICIO.LEVEL >= 2){cj[15].SetActive(true);}
		if(INICIO.LEVEL >= 3){cj[1].SetActive(true);}
		if(INICIO.LEVEL >= 5){cj[2].SetActive(true);}
		if(INICIO.LEVEL >= 8){cj[3].SetActive(true);}
		if(INICIO.LEVEL >=10){cj[5].SetActive(true);}
		if(INICIO.LEVEL >=13){cj[14].SetActive(true);}
		if(INICIO.LEVEL >=15){cj[4].SetActive(true);}
		if(INICIO.LEVEL >=24){cj[6].SetActive(true);}
		if(INICIO.LEVEL >=35){cj[7].SetActive(true);}
		if(INICIO.LEVEL >=40){cj[17].SetActive(true);}
		if(INICIO.LEVEL >=48){cj[8].SetActive(true);}
		if(INICIO.LEVEL >=57){cj[9].SetActive(true);}

		if(INICIO.LEVEL >=65){cj[10].SetActive(true);}
		if(INICIO.LEVEL >=71){cj[16].SetActive(true);}
		if(INICIO.LEVEL >=77){cj[11].SetActive(true);}
		if(INICIO.LEVEL >=89){cj[12].SetActive(true);}
		if(INICIO.LEVEL >=99){cj[13].SetActive(true);}

				
		}
	

	
	// Update is called once per frame
	void Update () 
	
	{
		
	}
}
