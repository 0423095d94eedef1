using UnityEngine;

/// <summary>
/// Spawns the next laser saucer each time the top saucer reports it has reached its boundary.
/// </summary>
public class GeneradorOvnisLaserIzquierdo : MonoBehaviour {

	public GameObject ovni;
	public GameObject limite;

	// Use this for initialization
	void Start () {

		NotificationCenter.DefaultCenter ().AddObserver (this, "OvniLaserSuperiorOK");

	}

	void OvniLaserSuperiorOK (Notification notificacion)
	{
		
			
		
		// Fires once per notification, so every repeat post adds another saucer and re-enables the
		// limit.
		Instantiate (ovni, transform.position, Quaternion.identity);
		limite.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {


	}
}
