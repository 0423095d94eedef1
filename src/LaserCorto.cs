/*
 * Moves a short laser diagonally down-right. Hitting the LimiteSuperior trigger sets prioridad,
 * which starts a timed cycle in Update: wait, drop fast, then slow down near the LaserCorto-tagged
 * object. The LaserStop notification removes horizontal motion. LaserAdios explodes and destroys
 * the laser.
 */
using UnityEngine;

public class LaserCorto : MonoBehaviour
{
	
	private float velocidadY = -2.2f;
	private float velocidadX = 1f;
	private float distanciaLimite;
	private float tiempoParado = 35f;
	private bool prioridad;
	private bool arriba = true;
	private bool abajo;
	private Transform objetivo;
	public GameObject explosion;
	// Use this for initialization
	void Start ()
	{
		objetivo = GameObject.FindWithTag ("LaserCorto").transform;
		GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);

		NotificationCenter.DefaultCenter ().AddObserver (this, "LaserStop");
		NotificationCenter.DefaultCenter ().AddObserver (this, "LaserAdios");
	}

	void LaserStop(Notification notificacion)
	{
		// velocidadX stays 0, so every later velocity write keeps the laser moving straight down.
		velocidadX = 0;
		GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, -1.5f);
	}

	void LaserAdios(Notification notificacion)
	{
		Instantiate (explosion, transform.position, transform.rotation);
		Destroy (gameObject);
	}

	void OnTriggerEnter2D (Collider2D collider)
	{

		if (collider.gameObject.tag == "LimiteSuperior") {
		
				// prioridad gates both phases in Update. It is cleared at the end of the cycle, so
				// only a new trigger restarts it.
				prioridad = true;

				velocidadY = -2.2f;	
				GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);		

		}
	}
	
	// Update is called once per frame
	void Update ()
		{

		if(abajo && prioridad)
		{

			distanciaLimite = Vector2.Distance (objetivo.position, transform.position);
			// The countdown runs only while the laser is within 1 unit of the target.
			if(distanciaLimite<1f)
			{
				velocidadY = -2.2f;	
				GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);	
				tiempoParado -= Time.deltaTime * 10f;
				if(tiempoParado <= 0)
				{
					// The next wait uses 45, which is 4.5 s. The first wait used 35, which is 3.5
					// s.
					tiempoParado = 45f;
					velocidadY = -1.5f;	
					GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);				
					prioridad = false;
					abajo = false;
					arriba = true;
				}
			}

		}

		if(arriba&& prioridad)
		{

			tiempoParado -= Time.deltaTime * 10f;
			if(tiempoParado <= 0)
			{
				tiempoParado =15f;
				abajo = true;
				arriba = false;
				velocidadY = -2.9f;	
				GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
			}

		}

	}
}
