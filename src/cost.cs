using UnityEngine;

[System.Serializable]
public class cost : MonoBehaviour {

	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	// Shows "Available" only once the matching COST flag is set; while false the label keeps
	// whatever text it already has.
	var V = true;
	var M0 = gameObject.name == "Cost1";
	var H0 = INICIO.COST1 == V;
	if (M0 && H0) ((TextMesh)GetComponent(typeof(TextMesh))).text = "Available";
	var M1 = gameObject.name == "Cost2";
	var H1 = INICIO.COST2 == V;
	if (M1 && H1) ((TextMesh)GetComponent(typeof(TextMesh))).text = "Available";
	var M2 = gameObject.name == "Cost3";
	var H2 = INICIO.COST3 == V;
	if (M2 && H2) ((TextMesh)GetComponent(typeof(TextMesh))).text = "Available";
	var M3 = gameObject.name == "Cost4";
	var H3 = INICIO.COST4 == V;
	if (M3 && H3) ((TextMesh)GetComponent(typeof(TextMesh))).text = "Available";
	}
}
