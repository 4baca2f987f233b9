/*
 * Shows INICIO.LEVEL in this object's TextMesh every frame, with a "Lv: " prefix on the object
 * named "Levelok".
 */
using UnityEngine;

public class Levels : MonoBehaviour 
{
	void Start () 
	{

	}
	
	void Update () 
	{
		if(gameObject.name == "Levelok")
		{GetComponent<TextMesh>().text = "Lv: " +INICIO.LEVEL+"";}
		else{GetComponent<TextMesh>().text = INICIO.LEVEL+"";}
	
	}

}
