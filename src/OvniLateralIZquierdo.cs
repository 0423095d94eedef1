/*
 * Saucer that rises at 1, is sent down at 5.4 each time it reaches LimiteSuperior, and climbs
 * again from limiteinferior, shooting every 1.2 to 1.5 seconds throughout. After its third top hit
 * it stops reacting to either limit and keeps falling.
 */
using UnityEngine;

public class OvniLateralIZquierdo : MonoBehaviour {

	public GameObject bullet;
	private float velocidad = 1f;
	private float nextShootTime;
	private float minShootDelay = 1.2f;
	private float maxShootDelay = 1.5f;	
	private bool rebotar = false;
	private bool seguir = true;
	/// <summary>
	/// Counts top hits left; Update turns seguir off once this reaches zero.
	/// </summary>
	int rebotes = 3;

	// Use this for initialization
	void Start () {


		nextShootTime = Time.time + Random.Range (minShootDelay, maxShootDelay);
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, velocidad);

	
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		
		if (collider.gameObject.tag == "LimiteSuperior" && seguir == true) {

			rebotar = true;
			rebotes--;
			velocidad = -5.4f;
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, velocidad);
		} 

		// rebotar makes a limiteinferior touch before the first top hit do nothing.
		if (collider.gameObject.tag == "limiteinferior" && rebotar == true && seguir == true) {

			velocidad = 1f;
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, velocidad);
		}
	}

	
	// Update is called once per frame
	void Update () {
	
		if(rebotes == 0)
			seguir = false;

		// First shot comes 1.2 to 1.5 seconds after the saucer starts, and then every 1.2 to 1.5
		// seconds.
		if (Time.time > nextShootTime) {

			// The bullet spawns 0.1 further along z than the saucer.
			Instantiate (bullet, new Vector3 (transform.position.x, transform.position.y, transform.position.z+0.1f), Quaternion.identity);

			nextShootTime = Time.time + Random.Range (minShootDelay, maxShootDelay);
		}
	}
}
