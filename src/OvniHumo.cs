using UnityEngine;

public class OvniHumo : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Only sets a constant downward speed of 1.5 at spawn.
		GetComponent<Rigidbody2D>().velocity = new Vector2 (0, -1.5f);
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
