using UnityEngine;

public class VisualizarReducciones : MonoBehaviour {

	public TextMesh total;
	public ControladorPersonaje personaje;
	public GameObject noReducir;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Also blocked while usandoReducir is set; the count keeps its last value until noReducir
		// hides.
		if (personaje.permitirReducir == false || personaje.usandoReducir == true) {
			noReducir.SetActive(true);
		} else {
			noReducir.SetActive(false);
			total.text = EstadoJuego.estadoJuego.reducciones.ToString();
		} 
	}
}
