/*
 * After the fall-start notification, spawns the ET prefab here every 1.5 seconds, starting one
 * second later.
 */
using UnityEngine;

public class GenerateET: MonoBehaviour {
	public GameObject ET;
	
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver (this,"PersonajeEmpiezaCaer");
	}
	
	void PersonajeEmpiezaCaer(Notification notificacion){
		InvokeRepeating ("CreateObstacle", 1f, 1.5F);
	}
	
	void CreateObstacle () {
		Instantiate(ET, transform.position, Quaternion.identity);
	}
}
