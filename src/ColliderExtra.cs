/*
 * Turns every BoxCollider2D on this object into a trigger once the referenced character's distance
 * reaches 20000, checking at Start and then each frame, so those colliders stop blocking and only
 * report overlaps.
 */
using UnityEngine;

public class ColliderExtra : MonoBehaviour {
    public ControladorPersonaje personaje;
    private int esTrigger;

	// Use this for initialization
	void Start () {
        if(personaje.distanciaRecorrida >= 20000)
        {
            foreach (BoxCollider2D b in GetComponents<BoxCollider2D>())
            {
                b.isTrigger = true;
            }
            esTrigger = 1;
        }
	}
	
	// Update is called once per frame
	void Update () {
		if(esTrigger == 0 && personaje.distanciaRecorrida >= 20000)
        {
            foreach (BoxCollider2D b in GetComponents<BoxCollider2D>())
            {
                b.isTrigger = true;
            }
        }
	}
}
