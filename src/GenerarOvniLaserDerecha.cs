/*
 * Last step of the laser saucer chain. When OvniLaserInferior posts OvniLaserInferiorOK, it spawns
 * a saucer and a ControladorOvnisLaser copy here and switches limite back on.
 */
using UnityEngine;

public class GenerarOvniLaserDerecha : MonoBehaviour {

	public GameObject ovni;
	public GameObject limite;
	public GameObject ControladorOvnisLaser;

	// Use this for initialization
	void Start () {

		NotificationCenter.DefaultCenter ().AddObserver (this, "OvniLaserInferiorOK");
		
	}
	
	void OvniLaserInferiorOK (Notification notificacion)
	{

		Instantiate (ovni, transform.position, Quaternion.identity);
		Instantiate (ControladorOvnisLaser, transform.position, Quaternion.identity);
		limite.SetActive (true);
		

	}
	// Update is called once per frame
	void Update () {

				
	
	}
} 
