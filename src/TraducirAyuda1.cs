using UnityEngine;

public class TraducirAyuda1 : MonoBehaviour {

	public GameObject Izquierda;
	public GameObject Derecha;


	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Set every frame, so a language change shows up at once.
		Derecha.GetComponent<TextMesh> ().text = Language.Get ("AYUDA_1D");
		Izquierda.GetComponent<TextMesh> ().text = Language.Get ("AYUDA_1I");



	}
}
