/*
 * When the character posts PersonajeEmpiezaCaer, the camera's body takes vertical speed velocidad
 * and keeps its horizontal speed.
 */
using UnityEngine;




public class ControladorCamara : MonoBehaviour {
    public float velocidad = -2.2f;

    	void Start ()
	{
        NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeEmpiezaCaer");

	}
    private void PersonajeEmpiezaCaer(Notification notificacion)
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, velocidad);
    }
    
	void Update () {

    }
}
