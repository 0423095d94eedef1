using UnityEngine;

public class GenerarOvniGigante : MonoBehaviour {
	public GameObject ovni;
	public bool creado = false;
	public ControladorPersonaje personaje;
	public GameObject limiteInferior;

	// Use this for initialization
	void Start () {}

	void Update() {
		// The 5-unit window 134–139 and the creado flag make the giant ship appear once. If a
		// frame skips the window, it never appears.
		if(!creado && personaje.distanciaRecorrida > 134 && personaje.distanciaRecorrida < 139) {
			Instantiate(ovni, transform.position, Quaternion.identity);//Crear el primero
			// Turns on the lower boundary object at the moment the first giant ship appears.
			limiteInferior.SetActive(true);
			creado = true;
		}
	}
}
