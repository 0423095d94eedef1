/*
 * On release plays the click sound. A first-time player has the flag set and saved and goes to the
 * help scene; anyone else goes to MainScene.
 */
using UnityEngine;

public class BotonJugar : MonoBehaviour {

	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

   

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();

        if (EstadoJuego.estadoJuego.jugarPrimeraVez == 0)
        {
            EstadoJuego.estadoJuego.jugarPrimeraVez = 1;
            EstadoJuego.estadoJuego.Guardar();
            Application.LoadLevel("ayuda1");
        }
        else {
		Application.LoadLevel("MainScene");
        }
    }
}
