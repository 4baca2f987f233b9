/*
 * Each frame, unless INICIO.Muerto is set, this turns the object toward the object named NAVE. It
 * then optionally zeroes the x and/or z component of the resulting rotation.
 */
using UnityEngine;

[System.Serializable]
public class miraPlayer : MonoBehaviour {
	
	private GameObject Player;
	  public bool X = true;
	  public bool Z = true;
		
	// Use this for initialization
	public void Start () {
		Player = GameObject.Find("NAVE");
	
	}
	
	// Update is called once per frame
	public void Update () {
		if (INICIO.Muerto) return;
		transform.LookAt(Player.transform);
		if (X) {
			var rotX = transform.localRotation;
			// These are quaternion components being zeroed, not Euler angles.
			rotX.x = 0;
			transform.localRotation = rotX;
		}
		if (Z) {
			var rotZ = transform.localRotation;
			rotZ.z = 0;
			transform.localRotation = rotZ;
		}
	    
	
	}
}
