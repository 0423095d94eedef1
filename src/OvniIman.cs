/*
 * Places itself at a random mirror of its x and then pulls the Prota object toward itself each
 * frame. When Prota is gone, it removes only this component.
 */
using UnityEngine;

public class OvniIman : MonoBehaviour
{
	private GameObject personaje;
	int posicionX;
	float dificultad = 1.0f;
	

	void Awake() 
	{
		personaje = GameObject.Find("Prota");
	}
	// Use this for initialization
	void Start ()
	{
		// The value can be -1, 0 or 1. With 0 the saucer is placed at x 0.
		posicionX = Random.Range(-1,2);
		GetComponent<Rigidbody2D>().velocity = new Vector2 (0,-0.2f);
		transform.position = new Vector3(posicionX*transform.position.x,transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (personaje == null) 
		{
			Destroy (this);
		}
		else 
		{
			// This is the unit vector from the player to the saucer. The pull has magnitude
			// dificultad at any distance.
			Vector2 direccion = ((Vector2)transform.position - (Vector2)personaje.transform.position).normalized;
			// A relative force is applied in the player's local axes, so the player's rotation
			// changes the push direction.
			personaje.GetComponent<Rigidbody2D>().AddRelativeForce(direccion.normalized*dificultad);
		}

	}
}
