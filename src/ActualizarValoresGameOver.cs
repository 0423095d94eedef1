/*
 * Fills the game-over panel each time it is enabled with the run's distance and the stored best
 * score, both rounded to whole numbers, and shows a new-record marker when one was set.
 */
using UnityEngine;

public class ActualizarValoresGameOver : MonoBehaviour {
    public TextMesh total;
    public TextMesh record;

    public ControladorPersonaje distanciaRecorrida;
    public GameObject newRecord;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {


        
	}
    void OnEnable()
    {
        total.text = distanciaRecorrida.distanciaRecorrida.ToString("0");
        record.text = EstadoJuego.estadoJuego.puntuacionMaxima.ToString("0");

        if (distanciaRecorrida.nuevoRecord == true)
        {
            Debug.Log("NUEVO RECORD");
            newRecord.SetActive(true);
            // Clearing the flag keeps the marker from showing again on the next enable.
            distanciaRecorrida.nuevoRecord = false;
        }
        else
        {
            newRecord.SetActive(false);
        }
    }

}
