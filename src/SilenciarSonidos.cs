/*
 * Mute toggle: a click flips sonidos between 1 and 0, pauses or resumes all audio, and calls
 * Guardar. Update keeps the altavozOFF icon matching sonidos every frame.
 */
using UnityEngine;

public class SilenciarSonidos : MonoBehaviour {

	public GameObject altavozOFF;

	// Update is called once per frame
	void Update () {

		if (EstadoJuego.estadoJuego.sonidos == 0) {

			altavozOFF.SetActive(true);

		} else {

			altavozOFF.SetActive(false);

		}



	}

	void OnMouseDown()
	{

			// The click sound plays before the pause state changes.
			GetComponent<AudioSource> ().Play ();

		
		if (EstadoJuego.estadoJuego.sonidos == 0) {

			AudioListener.pause = false;
			altavozOFF.SetActive(false);
			EstadoJuego.estadoJuego.sonidos = 1;
			
		} else {

			AudioListener.pause = true;
			altavozOFF.SetActive(true);
			EstadoJuego.estadoJuego.sonidos = 0;
		
			
		}

		EstadoJuego.estadoJuego.Guardar ();





	}

}
