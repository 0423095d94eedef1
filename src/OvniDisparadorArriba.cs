/*
 * Fires a bullet 0.5 below itself every 1.2–1.5 s while drifting down and bouncing sideways. The
 * movement is the same as OvniDisparador: the velocity plus a 1 unit/s transform shift, a first
 * leg of 3.7 s, then 2.4 s legs.
 */
using UnityEngine;

public class OvniDisparadorArriba : MonoBehaviour
{
	public GameObject bullet;
	private float minShootDelay = 1.2f;
	private float maxShootDelay = 1.5f;
	private float nextShootTime;
	private float velocidad = -2.2f;
	private float velocidadX = 1f;
	private float tiempoMovimiento = 37f;
	private bool cerrar = true;
	private bool abrir;
	private float posicionX;
	int rebotes = 3;
	// Use this for initialization
	void Start ()
	{
		// The first shot comes 1.2 to 1.5 s after the saucer starts.
		nextShootTime = Time.time + Random.Range(minShootDelay, maxShootDelay);
		GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidad);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Every nextShootTime seconds, spawn a fire
		if (Time.time > nextShootTime)
		{
			// The bullet is placed at z-0.1, in front of the saucer.
			Instantiate(bullet,new Vector3(transform.position.x, transform.position.y - 0.5f, transform.position.z - 0.1f), Quaternion.identity);
			nextShootTime = Time.time + Random.Range(minShootDelay, maxShootDelay);
		}

		if(cerrar)
		{
			tiempoMovimiento -= Time.deltaTime * 10f;
			posicionX = GetComponent<Rigidbody2D>().transform.position.x + Time.deltaTime;
			GetComponent<Rigidbody2D>().transform.position = new Vector2(posicionX, GetComponent<Rigidbody2D>().transform.position.y);
			if(tiempoMovimiento <= 0)
			{
				tiempoMovimiento = 24f;

				// When rebotes reaches 0, the phase no longer switches, so the saucer keeps the
				// direction it has.
				if(rebotes == 0)
				{
					GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidad);
				}
				else
				{
					GetComponent<Rigidbody2D>().velocity = new Vector2 (-velocidadX, velocidad);
					rebotes--;
					cerrar = false;
					abrir = true;
				}
			}
		}
		if(abrir)
		{
			
			tiempoMovimiento -= Time.deltaTime * 10f;
			posicionX = GetComponent<Rigidbody2D>().transform.position.x - Time.deltaTime;
			GetComponent<Rigidbody2D>().transform.position = new Vector2(posicionX, GetComponent<Rigidbody2D>().transform.position.y);
			if(tiempoMovimiento <= 0)
			{
				tiempoMovimiento = 24f;
				if(rebotes == 0)
				{
					GetComponent<Rigidbody2D>().velocity = new Vector2 (-velocidadX, velocidad);
				}
				else
				{
					GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidad);
					rebotes--;
					cerrar = true;
					abrir = false;
				}
			}
		}
	}
}
