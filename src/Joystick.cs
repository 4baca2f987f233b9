using UnityEngine;

public class Joystick : MonoBehaviour {
	[System.NonSerialized]
	public static bool Bomba1;
	[System.NonSerialized]
	public static bool Bomba2;
	[System.NonSerialized]
	public static bool Bomba3;

	void Update () {
	// toque leaves in Botons the object a touch began on; a bomb button raises its flag once.
	if (INICIO.Botons == null) return;
	var N = INICIO.Botons.name;
	if (N == "Bomba1") Bomba1 = true;
	if (N == "Bomba2") Bomba2 = true;
	if (N == "Bomba3") Bomba3 = true;
	if (N == "Bomba1" || N == "Bomba2" || N == "Bomba3") INICIO.Botons = null;
	}
}
