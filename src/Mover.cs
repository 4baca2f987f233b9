using UnityEngine;

public class Mover : MonoBehaviour 
{
	[System.NonSerialized]
	public static bool BolaCol;
	public Transform BOLA;
	public float Velo=10;

	void Update ()
	{
		// While the ball is held (BolaCol false) the ship flies to it on the ground plane and stops on it.
		if(BolaCol) return;
		Vector3 destino = new Vector3(BOLA.position.x, transform.position.y, BOLA.position.z);
		transform.position = Vector3.MoveTowards(transform.position, destino, Velo*Time.deltaTime);
	}
}
