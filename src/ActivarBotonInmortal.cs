using UnityEngine;

public class ActivarBotonInmortal : MonoBehaviour {
    public GameObject usarInmortalidad;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Checked every frame, so the button follows the saved count as soon as it changes.
        if (EstadoJuego.estadoJuego.inmortalidades > 0)
        {
            usarInmortalidad.SetActive(true);
        }
        else
        {
            usarInmortalidad.SetActive(false);
        }

	}
}
