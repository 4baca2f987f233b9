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
		var V= true;
		var H2 = INICIO.Muerto ==V; 
		// Stops tracking once the player is dead, freezing the last aim.
		if (H2) return;
		transform.LookAt(Player.transform);
		var H0 = X == V;
		if (H0) {
			var rotX = transform.localRotation;
			// Zeroing quaternion components leaves it unnormalized; Unity normalizes on
			// assignment, so this only approximately locks tilt.
			rotX.x = 0;
			transform.localRotation = rotX;
		}
		var H1 = Z == V;
		if (H1) {
			var rotZ = transform.localRotation;
			rotZ.z = 0;
			transform.localRotation = rotZ;
		}
	    
	
	}
}
