using UnityEngine;

/// <summary>
/// Spawns the bottom saucer when the left saucer reports it has reached its boundary.
/// </summary>
public class GenerarOvniLaserInferior : MonoBehaviour {

	public GameObject ovni;
	public GameObject limite;

	// Use this for initialization
	void Start () {

		NotificationCenter.DefaultCenter ().AddObserver (this, "OvniLaserIzquierdoOK");

	}

	void OvniLaserIzquierdoOK (Notification notificacion)
	{



		// Re-activating the limit gives the new saucer a trigger to stop on, since the previous
		// saucer disabled it.
		Instantiate (ovni, transform.position, Quaternion.identity);
		limite.SetActive (true);


	}
	
	// Update is called once per frame
	void Update () {
	

	}
}
