using UnityEngine;

public class UsarInmortalidad : MonoBehaviour {

	public TextMesh total;
	public ControladorPersonaje personaje;
	public GameObject noInmortal;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Any one of these three flags shows noInmortal; the count only refreshes when none apply.
		if (personaje.permitirInmortal == false || personaje.inmortales == false || personaje.usandoInmortal == true) {
			noInmortal.SetActive(true);
		} else {
			noInmortal.SetActive(false);
			total.text = EstadoJuego.estadoJuego.inmortalidades.ToString();
		} 
	}
}
