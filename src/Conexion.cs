using UnityEngine;

public class Conexion : MonoBehaviour {
	[System.NonSerialized]
	public static bool NETs;

	void Update () {
	// Online unless the device reports no network at all.
	NETs = Application.internetReachability != NetworkReachability.NotReachable;
	}
}
