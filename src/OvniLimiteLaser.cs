/*
 * Moves down at the character's speed less 1.5, then cycles. After limiteinferior it moves at -2.2
 * for 4 seconds, then at -1.5 until within 1 unit of LimiteSuperior, then at -2.2 for 4 more
 * seconds there before going back to its start speed. LaserAdios sets -1.5 and ends the cycle for
 * good.
 */
using UnityEngine;

public class OvniLimiteLaser : MonoBehaviour {

	public ControladorPersonaje personaje;
	private Transform objetivo;



	private float distanciaLimite;
	private bool abajo;
	private bool arriba;
	private float tiempoParado =40f;

	private float velocidad;
	private bool prioridad = true;




	// Use this for initialization
	void Start () {

		NotificationCenter.DefaultCenter ().AddObserver (this, "LaserAdios");
		objetivo = GameObject.FindWithTag ("LimiteSuperior").transform;
		velocidad = personaje.velocidad-1.5f;
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, velocidad);

	
	}



	void OnTriggerEnter2D(Collider2D collider)
	{

		if (collider.gameObject.tag == "limiteinferior") {

			abajo = true;
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, -2.2f);


		} 



	}

	void LaserAdios (Notification notificacion)
	{
		
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, -1.5f);
		// prioridad stays false from here on, so neither Update phase runs again.
		prioridad = false;
	}

	// Update is called once per frame
	void Update () {

		if(abajo == true && prioridad  == true){
			// Counts down at 10 per second, so 40 lasts 4 seconds.
			tiempoParado =tiempoParado - Time.deltaTime*10;

			if(tiempoParado <= 0){
				tiempoParado = 40f;
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, -1.5f);
				arriba = true;
				abajo = false;
			}

		}

		if(arriba == true && prioridad == true){

			distanciaLimite = Vector2.Distance (objetivo.position, transform.position);

			// The countdown runs only on frames within 1 unit; outside that range it pauses.
			if (distanciaLimite < 1f) {

				GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, -2.2f);

				tiempoParado =tiempoParado - Time.deltaTime*10;
				
				if(tiempoParado <= 0){

					tiempoParado = 40f;
					arriba = false;
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, velocidad);
				}

			}
		}


		Debug.Log ("DISTANCIAGIGANTESUPERIR: "+ distanciaLimite);
	}



}
