/*
 * Restores saved progress to starting values, with ten each of cohetes, inmortalidades and
 * reducciones and the first-play flag cleared. It saves with Guardar before reloading Config.
 */
using UnityEngine;

public class BotonReset : MonoBehaviour {

	void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        EstadoJuego.estadoJuego.checkPoints = 0;
        EstadoJuego.estadoJuego.jugarPrimeraVez = 0;
        EstadoJuego.estadoJuego.cohetes = 10;
        EstadoJuego.estadoJuego.inmortalidades = 10;
        EstadoJuego.estadoJuego.reducciones = 10;
        EstadoJuego.estadoJuego.siguienteObstaculo = 1;
        EstadoJuego.estadoJuego.crearEnemigos = 1;
        EstadoJuego.estadoJuego.crearCheckPoint = 0;
        EstadoJuego.estadoJuego.Guardar();
        Application.LoadLevel("Config");
    }

}
