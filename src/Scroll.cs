/*
 * Scrolls the texture vertically from the moment PersonajeEmpiezaCaer arrives.
 */
using UnityEngine;

public class Scroll : MonoBehaviour {

	public float velocidad;
	private bool enMovimiento;
	private float tiempoInicio;


	
	// Use this for initialization
	void Start () {

		NotificationCenter.DefaultCenter ().AddObserver (this, "PersonajeEmpiezaCaer");

	}





	void PersonajeEmpiezaCaer (Notification notificacion)
	{

		enMovimiento = true;
		tiempoInicio = Time.time;

	}

	
	// Update is called once per frame
	void Update () {
		if (enMovimiento == true) {
			// The % operator keeps the sign of its left side. With velocidad 0.5, three seconds
			// in, the offset is -1.5 % 1 = -0.5.
			GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (1, (-Time.time + tiempoInicio) * velocidad % 1);
		}
	}
}
