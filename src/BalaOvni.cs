using UnityEngine;

public class BalaOvni : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Set once at start: 2 units per second upward.
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 2);
	}
	
    void Update()
    {

    }
}
