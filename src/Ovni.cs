/*
 * Randomly mirrors the starting x, lowers the start by up to range, sends the object diagonally
 * toward the mirrored side and spins it.
 */
using UnityEngine;

public class Ovni : MonoBehaviour
{
	public float range = 8.0f;

	public float velocidadY = -2.5f;
	public float velocidadX = 2.0f;
	private int direccion;
	// Use this for initialization
	void Start ()
	{
		// Random.Range(-1,2) returns -1, 0 or 1. The loop retries on 0, so direccion ends as ±1.
		while(direccion == 0)
		{
			direccion = Random.Range(-1,2);
		}
		Debug.Log("PosicionX : "+Random.Range(-1,2));
		transform.position = new Vector3 (direccion*transform.position.x,transform.position.y - range * Random.value, transform.position.z);

		GetComponent<Rigidbody2D>().velocity = new Vector2 (direccion*velocidadX, velocidadY);

	}
	
	// Update is called once per frame
	void Update ()
	{
		
		GetComponent<Rigidbody2D>().transform.Rotate (0, 0, Time.deltaTime * 25f);

	}
}
