/*
 * Each frame, sets the TextMesh of the object named Cost1 to Cost4 to "Available" once the
 * matching INICIO flag is true.
 */
using UnityEngine;

[System.Serializable]
public class cost : MonoBehaviour {

	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	// The text is never reset when a flag turns false, and other names leave the text untouched.
	if (gameObject.name == "Cost1" && INICIO.COST1) GetComponent<TextMesh>().text = "Available";
	if (gameObject.name == "Cost2" && INICIO.COST2) GetComponent<TextMesh>().text = "Available";
	if (gameObject.name == "Cost3" && INICIO.COST3) GetComponent<TextMesh>().text = "Available";
	if (gameObject.name == "Cost4" && INICIO.COST4) GetComponent<TextMesh>().text = "Available";
	}
}
