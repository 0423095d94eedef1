/*
 * After the PersonajeEmpiezaCaer notification, spawns the cohete prefab here after 6 seconds and
 * then every 12 seconds.
 */
using UnityEngine;

public class GeneraCohete : MonoBehaviour
{


    public GameObject cohete;

    void Start()
    {
        
        NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeEmpiezaCaer");
    }

    void PersonajeEmpiezaCaer(Notification notificacion)
    {
        InvokeRepeating("CreateOvni", 6f, 12.0f);
    }

    void CreateOvni()
    {
        Instantiate(cohete, transform.position, Quaternion.identity);
    }
}
