using UnityEngine;

public class GenerarOvniGiganteInferior : MonoBehaviour {
	public GameObject ovni;
	public bool creado = false;
	public ControladorPersonaje personaje;
	public GameObject limiteSuperior;

	// Use this for initialization
	void Start () {}

	void Update() {
		// Like the upper spawner, but in the 200–205 window. A frame that jumps across the window
		// means no second ship.
		if(!creado && personaje.distanciaRecorrida > 200 && personaje.distanciaRecorrida < 205) {
			Instantiate(ovni, transform.position, Quaternion.identity);//Crear el segundo
			// The upper boundary object becomes active together with the second ship.
			limiteSuperior.SetActive(true);
			creado = true;
		}
	}
}
