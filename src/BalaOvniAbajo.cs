using UnityEngine;

public class BalaOvniAbajo : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Set once at start: 5 units per second downward.
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, -5);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
