using UnityEngine;

public class botonIrIdiomas : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Opens language selection; botonAtrasIdiomas brings the player back to Config.
	/// </summary>
	void OnMouseUp() {
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel ("Idiomas");
	}
}
