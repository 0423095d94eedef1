/*
 * Turns on the game-over camera about 1.8 seconds after a PersonajeHaMuerto notification, counting
 * 11 down at 6 per second. It then rearms the timer for the next death.
 */
using UnityEngine;

public class ActivarGameOver : MonoBehaviour {
    public GameObject camaraGameOver;

    private int empezar;

    private float tiempo = 11;


    void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
    }

    void PersonajeHaMuerto(Notification notificacion)
    {
        empezar = 1;
    }
    void Update()
    {
        if (empezar == 1)
        {
            tiempo -= Time.deltaTime*6;
            
            if (tiempo <= 0)
            {
                tiempo = 11;
                empezar = 0;
                camaraGameOver.SetActive(true);
            }
        }
    }
}
