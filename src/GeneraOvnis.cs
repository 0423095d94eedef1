/*
 * After the PersonajeEmpiezaCaer notification, spawns the ovni prefab here after 3 seconds and
 * then every 4.5 seconds.
 */
using UnityEngine;

public class GeneraOvnis : MonoBehaviour
{


	public GameObject ovni;
	void Start()
	{
    
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeEmpiezaCaer");
	}

	void PersonajeEmpiezaCaer(Notification notificacion)
	{
        InvokeRepeating("CreateOvni", 3f, 4.5f);
	}

	void CreateOvni()
	{
        Instantiate(ovni, transform.position, Quaternion.identity);
	}
}
