using UnityEngine;

public class Mina : MonoBehaviour
{
	private int velocidadGiro = 30;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The mine keeps turning about Y, velocidadGiro degrees per second.
		GetComponent<Rigidbody2D>().transform.Rotate (Vector3.up, velocidadGiro * Time.deltaTime);
	}
}
