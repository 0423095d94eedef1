/*
 * Mine-dropping saucer that starts at a random height and side, bounces between LimiteIzquierdo
 * and LimiteDerecho, and drops a mine every 3.5 to 4 seconds.
 */
using UnityEngine;

public class OvniMinas : MonoBehaviour {

	private float velocidadY = -3.3f;
	private float velocidadX = 1f;
	public GameObject mina;


	// Use this for initialization
	void Start () {
	
		int arriba = 0;

		// Random.Range with ints excludes 2, so it gives -1, 0 or 1. Rerolling 0 leaves an even
		// choice: -1 keeps the height and falls at 3.3, 1 starts 13 units lower and falls at 0.6.
		while (arriba == 0){

			arriba = Random.Range ( -1, 2);

		}
			

		float posicionY;

		if (arriba == -1) {

			posicionY = 0f;

		} else {

			posicionY = -13f;

			velocidadY = -0.6f;

		}
			


		nextShootTime = Time.time + Random.Range (minShootDelay, maxShootDelay);

		// A posicionX of -1, 0 or 1 mirrors the start x, sets it to 0, or keeps it.
		int posicionX = Random.Range (-1, 2);

		transform.position= new Vector3 (posicionX*transform.position.x, transform.position.y + posicionY, transform.position.z);

		GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidadX, velocidadY);

	}

	void OnTriggerEnter2D(Collider2D otro)
	{
		if (otro.gameObject.tag == "LimiteDerecho" ||otro.gameObject.tag == "LimiteIzquierdo" ) {
			
			velocidadX = -1f*velocidadX;
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidadX, velocidadY);

		}
	}





	private float nextShootTime;
	private float minShootDelay = 3.5f;
	private float maxShootDelay = 4f;

	// Update is called once per frame
	void Update () {

		if (Time.time > nextShootTime) {




			// Drops a mine every 3.5 to 4 seconds; the first comes 3.5 to 4 seconds after the
			// saucer starts.
			Instantiate (mina, transform.position, Quaternion.identity);

			nextShootTime = Time.time + Random.Range (minShootDelay, maxShootDelay);
		}
	
	}



}
