/*
 * Moves vertically at the character's velocidad minus 1.5. Once within 5 units of the
 * limiteinferior object, it switches to -1.5. Example: with velocidad 3, it climbs at 1.5.
 */
using UnityEngine;

public class OvniGigante : MonoBehaviour
{
	public ControladorPersonaje personaje;
	private float distanciaLimite;

	private float velocidad;
	
	private Transform objetivo;
	// Use this for initialization
	void Start ()
	{
		objetivo = GameObject.FindWithTag ("limiteinferior").transform;
		velocidad = personaje.velocidad - 1.5f;
		GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidad);

	}
	
	// Update is called once per frame
	void Update ()
	{
		distanciaLimite = Vector2.Distance (objetivo.position, transform.position);
		if(distanciaLimite <5f)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2 (0, -1.5f);
		}

		// Logs the distance every frame.
		Debug.Log ("DISTANCIA: "+distanciaLimite);
	}
}
