using UnityEngine;

public class Inmortal : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D (Collider2D collider) {
		// Only the object tagged Player collects the charge. The pickup is destroyed right away so
		// it counts once.
		if(collider.gameObject.tag == "Player"){
			EstadoJuego.estadoJuego.inmortalidades++;
			Destroy (gameObject);
		}
	}
}
