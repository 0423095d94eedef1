using UnityEngine;

public class Meteorito : MonoBehaviour
{
	public float velocidadMeteorito = 5.0f;
	public float range = 5.0f;
	// Use this for initialization
	void Start ()
	{
		GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadMeteorito);
		// Shifts the spawn left by a random 0 to range units. A positive speed moves it upward.
		transform.position = new Vector3 (transform.position.x - range * Random.value,transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
