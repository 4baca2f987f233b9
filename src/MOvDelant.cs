/*
 * Moves an enemy along its local x axis once the player ship, found by the name "NAVE", is within
 * 50 units. Normally it moves toward negative x at Velo units per second. When StopCerca is set
 * and the player is within Distancia, it instead moves toward positive x at 2.5 times the speed.
 * With RoteCerca it also spins and flips the sign of Velo.
 */
using UnityEngine;

public class MOvDelant : MonoBehaviour 
{
	//variables movimiento
	public float Velo=2;
	GameObject Player;
	float VeloTemp;
public bool StopCerca;
public bool RoteCerca;
		public bool Rerrestre;
//variables rotar
	public float rotationSpeedX=90;
	public float rotationSpeedY;
	public float rotationSpeedZ;
	private Vector3 rotationVector;
	public float Distancia=20;
	public int k;

    public MOvDelant ()
    {
		rotationVector = new Vector3(rotationSpeedX,rotationSpeedY, rotationSpeedZ);
    }
 
    void Start () 
    {
				
			Player = GameObject.Find("NAVE");
		VeloTemp=Velo;
	// A random upward offset of 0 to 0.1 spreads out enemies spawned at the same point.
	gameObject.transform.Translate(0,Random.Range(0.0f,0.1f),0);	
		
    }
 
    void Update ()
	{
		if(Vector3.Distance(Player.transform.position, transform.position) < 50)
		{
		
		// The integer overload excludes the maximum, so k is -2, -1, 0 or 1; it scales the spin
		// around the y axis.
		k = Random.Range(-2, 2);
		if(Vector3.Distance(Player.transform.position, transform.position) <= Distancia && StopCerca)
		{
		gameObject.transform.Translate(Time.deltaTime*2.5f*Velo, 0, 0);
			if(RoteCerca)
			{
				transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY*k, rotationSpeedZ) * Time.deltaTime);
		
				Velo = VeloTemp * -1;
			}
		}
		else
		{
			Velo = VeloTemp;
	
			gameObject.transform.Translate(Time.deltaTime*-1*Velo, 0 , 0);
		}
		
			}	
    }
}
