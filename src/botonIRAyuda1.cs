/*
 * On mouse release, plays its AudioSource and loads the ayuda1 scene.
 */
using UnityEngine;

public class botonIRAyuda1 : MonoBehaviour {
	void OnMouseUp() {
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel ("ayuda1");
	}
}
