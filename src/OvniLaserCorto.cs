using UnityEngine;

public class OvniLaserCorto : MonoBehaviour {

	float distanciaLimite;
	Transform objetivo;

	private float velocidad = -2.2f;

	private bool parado;
	/// <summary>
	/// Counter drains at ten per second, so 310 holds the saucer for about 31 seconds.
	/// </summary>
	private float tiempoParado = 310f;

	public GameObject laser;
	public GameObject explosion;
	

	// Use this for initialization
	void Start () {

		
		// Throws at startup if no object has the LimiteDerecho tag.
		objetivo = GameObject.FindWithTag ("LimiteDerecho").transform;

		GetComponent<Rigidbody2D> ().velocity = new Vector2 (1, velocidad);

	}
	
	// Update is called once per frame
	void Update () {

		if (parado != true) {


			distanciaLimite = Vector2.Distance (objetivo.position, transform.position);

			// Stops sideways motion while still 4.8 units from the right limit and announces the
			// stop, while it still has its laser.
			if (distanciaLimite < 4.8f && laser != null) {

					NotificationCenter.DefaultCenter ().PostNotification (this, "LaserStop");
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, velocidad);
					parado = true;

			}

		} else {



			// Scaling deltaTime by ten makes the wait independent of frame rate.
			tiempoParado = tiempoParado - Time.deltaTime*10;

			if (tiempoParado <= 0) {
		
				parado = false;
				// With its laser gone the saucer doesn't stop again.
				tiempoParado = 310f;
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (-1, velocidad);
				// LaserAdios makes the OvniLimiteLaser drop away before its laser is destroyed
				// here.
				NotificationCenter.DefaultCenter ().PostNotification (this, "LaserAdios");
				Instantiate (explosion, laser.transform.position, laser.transform.rotation);
				Destroy (laser.gameObject);
			}




		}

	}

}
