using UnityEngine;

public class Obstaculo : MonoBehaviour
{
	public float range = 4.0f;
	// Use this for initialization
	void Start ()
	{
		// Moves the spawn left by a random amount from 0 to range, which is 4 units by default.
		transform.position = new Vector3 (transform.position.x - range * Random.value,transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
