using UnityEngine;

public class VisualizarCohetes : MonoBehaviour {

	public TextMesh total;
	public ControladorPersonaje personaje;
	public GameObject noCohetes;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Only permitirCohete gates this; the count keeps its last value while noCohetes shows.
		if (personaje.permitirCohete == false) {
			noCohetes.SetActive(true);
		} else {
			noCohetes.SetActive(false);
			total.text = EstadoJuego.estadoJuego.cohetes.ToString();
		} 
	}
}
