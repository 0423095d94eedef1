/*
 * After the fall-start notification, spawns superman here every fifteen seconds, with the first
 * after a ten-second delay.
 */
using UnityEngine;

public class GenerarSuperman : MonoBehaviour {
	public GameObject superman;
	
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver (this,"PersonajeEmpiezaCaer");
	}
	
	void PersonajeEmpiezaCaer(Notification notificacion){
		InvokeRepeating ("CreateSuperman", 10f, 15F);
	}
	
	void CreateSuperman () {
		Instantiate(superman, transform.position, Quaternion.identity);
	}
}
