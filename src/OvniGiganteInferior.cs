/*
 * Descends at 1.5 units/s and speeds up to 2.8 once within 5 units of the LimiteSuperior object.
 */
using UnityEngine;

public class OvniGiganteInferior : MonoBehaviour
{

	public ControladorPersonaje personaje;
	private float distanciaLimite;
	private Transform objetivo;
	private float velocidad = -1.5f;
	// Use this for initialization
	void Start ()
	{
		objetivo = GameObject.FindWithTag ("LimiteSuperior").transform;
		GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidad);

	}
	
	// Update is called once per frame
	void Update ()
	{
		distanciaLimite = Vector2.Distance (objetivo.position, transform.position);
		if(distanciaLimite <5f)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2 (0, -2.8f);
		}
	}
}
