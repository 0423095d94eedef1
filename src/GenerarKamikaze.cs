/*
 * Checks the character's distance each frame. The first frame past 134 starts ovni spawns after 2
 * s and every 2.5 s after that, and creado blocks restarts.
 */
using UnityEngine;

public class GenerarKamikaze : MonoBehaviour {
	public GameObject ovni;
	public bool creado = false;
	public ControladorPersonaje personaje;
	// Use this for initialization
	void Start () {}
	
	void CreateKamikaze () {
		Instantiate(ovni, transform.position, Quaternion.identity);
	}
	
	void Update() {
		if(!creado && personaje.distanciaRecorrida > 134) {
			InvokeRepeating ("CreateKamikaze", 2f, 2.5F);
			creado = true;
		}
		
	}
}
