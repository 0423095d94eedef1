using UnityEngine;

public class ObstaculoMovimiento : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		GetComponent<Rigidbody2D>().velocity = new Vector2 (0, -1.8f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins 35 degrees per second about Z while falling at 1.8.
		GetComponent<Rigidbody2D>().transform.Rotate (0, 0, Time.deltaTime * 35f);
	}
}
