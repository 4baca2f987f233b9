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
	var nombre = INICIO.Botons.name;
	if (nombre == "Bomba1") Bomba1 = true;
	if (nombre == "Bomba2") Bomba2 = true;
	if (nombre == "Bomba3") Bomba3 = true;
	if (nombre == "Bomba1" || nombre == "Bomba2" || nombre == "Bomba3") INICIO.Botons = null;
	}
}
