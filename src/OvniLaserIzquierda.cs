/*
 * Moves right and down. On a limitesuperiorLaser trigger it drops its sideways speed to zero,
 * keeps falling at 2.2, switches the trigger off and posts OvniLaserIzquierdoOK for
 * GenerarOvniLaserInferior.
 */
using UnityEngine;

public class OvniLaserIzquierda : MonoBehaviour {

	float velocidadY = -2.2f;
	float velocidadX = 1f;



	// Use this for initialization
	void Start () {


		GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidadX, velocidadY);

	}

	void OnTriggerEnter2D(Collider2D collider)
	{

		if (collider.gameObject.tag == "limitesuperiorLaser") {

			velocidadX = 0f;
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidadX, velocidadY);
			
			collider.gameObject.SetActive(false);

			NotificationCenter.DefaultCenter ().PostNotification (this, "OvniLaserIzquierdoOK");


		} 


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
