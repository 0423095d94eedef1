/*
 * Falls straight down at 1.2 units per second until it meets a limitesuperiorLaser trigger. It
 * then speeds up to 2.2, switches that trigger off and posts OvniLaserInferiorOK, which
 * GenerarOvniLaserDerecha listens for.
 */
using UnityEngine;

public class OvniLaserInferior : MonoBehaviour {

	float velocidadX = 0f;
	float velocidadY = -1.2f;



	// Use this for initialization
	void Start () {


		GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidadX, velocidadY);

	}

	void OnTriggerEnter2D(Collider2D collider)
	{

		if (collider.gameObject.tag == "limitesuperiorLaser") {
			
			velocidadY = -2.2f;
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidadX, velocidadY);
			
			collider.gameObject.SetActive(false);

			NotificationCenter.DefaultCenter ().PostNotification (this, "OvniLaserInferiorOK");


		} 


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
