using UnityEngine;

public class Globo : MonoBehaviour {
	public float range = 7f; 
	
	// Use this for initialization
	void Start ()
	{
		// Moves the spawn point left by a random amount between 0 and range, 7 by default, so
		// balloons never appear to the right of the spawner.
		transform.position = new Vector3 (transform.position.x - range * Random.value, transform.position.y, transform.position.z); 
		// Rises at a steady 4 units per second. This requires a Rigidbody2D on the prefab.
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, 4);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
