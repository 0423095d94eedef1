/*
 * Spawns inmortal here one second after the fall-start notification, then every four seconds. The
 * death notification destroys this spawner, which ends those invokes.
 */
using UnityEngine;

public class GenerarInmortal : MonoBehaviour {
	public GameObject inmortal;
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver (this,"PersonajeEmpiezaCaer");
		NotificationCenter.DefaultCenter().AddObserver (this,"PersonajeHaMuerto");
	}

	void PersonajeHaMuerto(Notification notificacion) {
		Destroy (gameObject);
	}

	void PersonajeEmpiezaCaer(Notification notificacion){
		InvokeRepeating ("CreateObstacle", 1f, 4F);
	}
	
	void CreateObstacle () {
		Instantiate(inmortal, transform.position, Quaternion.identity);
	}
}
