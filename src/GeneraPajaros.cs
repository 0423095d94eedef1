/*
 * After the PersonajeEmpiezaCaer notification, spawns the obstaculos prefab here after 3 seconds
 * and then every 3.5 seconds.
 */
using UnityEngine;

public class GeneraPajaros : MonoBehaviour
{


	public GameObject obstaculos;
	void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeEmpiezaCaer");
    }

	void PersonajeEmpiezaCaer(Notification notificacion)
	{
		InvokeRepeating("CreateObstacle", 3f, 3.5f);
	}

	void CreateObstacle()
	{
		Instantiate(obstaculos, transform.position, Quaternion.identity);
	}
}
