using UnityEngine;

public class Mina : MonoBehaviour
{
	private int velocidadGiro = 30;
	// Use this for initialization
	void Start ()
	{
		// Start runs once, so the mine turns one small step about Y, not continuously.
		GetComponent<Rigidbody2D>().transform.Rotate (Vector3.up, velocidadGiro * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
