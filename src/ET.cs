using UnityEngine;

public class ET : MonoBehaviour {
    
    void Start () {
        // Set once at start: drifts right and slightly up.
        GetComponent<Rigidbody2D>().velocity = new Vector2(3, 1);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
