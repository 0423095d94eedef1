/*
 * Moves down-right until within 5 units of LimiteDerecho. There it posts LaserStop once and drops
 * its sideways motion. After a 20 s count it turns left and posts LaserAdios, which LaserCorto
 * handles.
 */
using UnityEngine;

public class OvniLaser : MonoBehaviour
{

	private float velocidad = -2.2f;
	private float distanciaLimite;
	private float tiempoParado = 200f;
	private bool parado;
	private Transform objetivo;
	// Use this for initialization
	void Start ()
	{
		objetivo = GameObject.FindWithTag ("LimiteDerecho").transform;
		GetComponent<Rigidbody2D>().velocity = new Vector2 (1, velocidad);
	}
	
	// Update is called once per frame
	void Update ()
	{
		distanciaLimite = Vector2.Distance (objetivo.position, transform.position);
		// The parado check keeps LaserStop from being posted more than once.
		if(distanciaLimite < 5f && !parado)
		{
			NotificationCenter.DefaultCenter ().PostNotification (this, "LaserStop");
			GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidad);
			parado = true;
		}

		if (parado) 
		{
			tiempoParado -= Time.deltaTime * 10f;
			if(tiempoParado <= 0)
			{
				// parado stays true, so every further 20 s the saucer reapplies this velocity and
				// posts LaserAdios again.
				tiempoParado =200f;
				GetComponent<Rigidbody2D>().velocity = new Vector2 (-1, velocidad);
				NotificationCenter.DefaultCenter ().PostNotification (this, "LaserAdios");
			}
		}

	}
}
