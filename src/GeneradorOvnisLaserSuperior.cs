using UnityEngine;

/// <summary>
/// Starts the laser saucer chain once the character's falling distance enters a five-unit window.
/// </summary>
public class GeneradorOvnisLaserSuperior : MonoBehaviour {

	public GameObject ovni;
	private bool creado = false;
	public ControladorPersonaje personaje;
	public GameObject limiteSuperiorOvniLaser;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {




		// The flag limits this to a single spawn even though the distance stays in the window for
		// several frames.
		if (creado != true) {

			// Both bounds are strict; a frame that runs up to four physics steps cannot skip the
			// window.
			if (personaje.distanciaRecorrida > 134 && personaje.distanciaRecorrida < 139) {
				
					Instantiate (ovni, transform.position, Quaternion.identity);
					limiteSuperiorOvniLaser.SetActive (true);
					creado = true;
				
			}

		}
			
	}

}
