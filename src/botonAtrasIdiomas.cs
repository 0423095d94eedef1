/*
 * On mouse release, plays the attached AudioSource and loads the Config scene.
 */
using UnityEngine;

public class botonAtrasIdiomas : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	void OnMouseDown(){
	}
	
	void OnMouseUp() {
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel ("Config");
	}
}
