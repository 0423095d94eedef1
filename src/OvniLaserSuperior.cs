/*
 * First saucer of the laser chain, falling at 3. On a limitesuperiorLaser trigger it slows by 0.8
 * to 2.2 (-3 + 0.8), switches the trigger off and posts OvniLaserSuperiorOK.
 */
using UnityEngine;

public class OvniLaserSuperior : MonoBehaviour {

	float velocidad = -3;

	// Use this for initialization
	void Start () {

		GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, velocidad);

	}

	void OnTriggerEnter2D(Collider2D collider)
	{

		if (collider.gameObject.tag == "limitesuperiorLaser") {

			velocidad = velocidad + 0.8f;
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, velocidad);
			
			collider.gameObject.SetActive(false);

			NotificationCenter.DefaultCenter ().PostNotification (this, "OvniLaserSuperiorOK");


		} 


	}






	// Update is called once per frame
	void Update () {
	}

}
