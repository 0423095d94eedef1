using UnityEngine;

public class ObstaculoMovimientoDerecha : MonoBehaviour
{

	private int velocidadGiro = 30;
	
	// Update is called once per frame
	void Update ()
	{
		// Turns 30 degrees per second about its local Y axis.
		GetComponent<Rigidbody2D>().transform.Rotate (Vector3.up, velocidadGiro * Time.deltaTime);
	}
}
