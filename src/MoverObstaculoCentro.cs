/*
 * Moves the object back and forth along x by writing its transform position directly, 1 unit per
 * second. The first leftward leg lasts 1 s and every later leg lasts 2 s. So starting at x0, it
 * goes to x0-1, then x0+1, then x0-1, and so on.
 */
using UnityEngine;

public class MoverObstaculoCentro : MonoBehaviour
{
	private float posicionX;
	private bool abrir;
	private bool cerrar =  true;
	private float tiempo = 10f;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(cerrar)
		{
			tiempo -= Time.deltaTime * 10f;
			posicionX = GetComponent<Rigidbody2D>().transform.position.x - Time.deltaTime;
			// Assigning a Vector2 to position sets z to 0.
			GetComponent<Rigidbody2D>().transform.position = new Vector2(posicionX, GetComponent<Rigidbody2D>().transform.position.y);
			if(tiempo <= 0)
			{
				tiempo = 20f;
				cerrar = false;
				abrir = true;
			}
		}
		if(abrir)
		{

			tiempo -= Time.deltaTime * 10f;
			posicionX = GetComponent<Rigidbody2D>().transform.position.x + Time.deltaTime;
			GetComponent<Rigidbody2D>().transform.position = new Vector2(posicionX, GetComponent<Rigidbody2D>().transform.position.y);
			if(tiempo <= 0)
			{
				tiempo = 20f;
				cerrar = true;
				abrir = false;
			}
		}
	}
}
