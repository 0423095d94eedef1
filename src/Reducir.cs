using UnityEngine;

public class Reducir : MonoBehaviour {

	public ControladorPersonaje personaje;

	// Use this for initialization
	void Start () {
	

	}

	// Update is called once per frame
	void Update () {
	

	}


	void OnTriggerEnter2D(Collider2D collider)
	{

		if (collider.gameObject.tag == "Player") {

			// Adds one shrink charge for the down swipe to use.
			EstadoJuego.estadoJuego.reducciones = EstadoJuego.estadoJuego.reducciones +1;

			// Destroying the pickup keeps it from being collected twice.
			Destroy (this.gameObject);
		



		}

	}
}
