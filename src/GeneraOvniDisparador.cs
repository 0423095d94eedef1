/*
 * Spawns the ovni prefab here once, on the first frame the character reports cayendo; creado
 * prevents repeats.
 */
using UnityEngine;

public class GeneraOvniDisparador : MonoBehaviour
{
	public GameObject ovni;
    public bool creado;
    public ControladorPersonaje personaje;


	void Start()
	{		
	
	}


    void Update()
    {
        if (!creado && personaje.cayendo)
        {
            Instantiate(ovni, transform.position, Quaternion.identity);
            creado = true;
        }
    }


}
