using UnityEngine;

public class Superman : MonoBehaviour {

	public float range = 7;

	// Use this for initialization
	void Start () {
	
		// Shifts left by a random 0 to 7 units.
		transform.position = new Vector3(transform.position.x - (range * Random.value), transform.position.y, transform.position.z);

		GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, -5);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
