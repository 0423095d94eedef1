using UnityEngine;

public class Pajaros : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Constant leftward drift, and nothing in this script stops it.
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (-3f, 0f);
	
	}
	
	// Update is called once per frame
	void Update () {
	


	}

}
