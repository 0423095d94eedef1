/*
 * Once the fall-start notification arrives, spawns globo at this position after one second, then
 * every fifteen seconds.
 */
using UnityEngine;

public class GenerarGlobos : MonoBehaviour {
	public GameObject globo;

	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver (this,"PersonajeEmpiezaCaer");
	}

	void PersonajeEmpiezaCaer(Notification notificacion){
		InvokeRepeating ("CreateGlobo", 1f, 15F);
	}
	
	void CreateGlobo () {
		Instantiate(globo, transform.position, Quaternion.identity);
	}
}
