/*
 * Slides the object back and forth along x by writing its transform position each frame. It moves
 * left first, then right, each phase lasting about 1.5 seconds at one unit per second, and then
 * repeats.
 */
using UnityEngine;

public class AbrirObstaculo : MonoBehaviour {
    private float posicionX;
    /// <summary>
    /// abrir starts false and cerrar true, so the first phase moves left.
    /// </summary>
    private bool abrir, cerrar = true;

    private float tiempo = 15;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (cerrar)
        {
            tiempo -= Time.deltaTime * 10;

            posicionX = GetComponent<Rigidbody2D>().transform.position.x - Time.deltaTime;
            GetComponent<Rigidbody2D>().transform.position = new Vector2(posicionX, GetComponent<Rigidbody2D>().transform.position.y);

           if (tiempo <= 0) {
                tiempo = 15;
                cerrar = false;
                abrir = true;
           }
        }

        if (abrir)
        {
            tiempo -= Time.deltaTime * 10;

            posicionX = GetComponent<Rigidbody2D>().transform.position.x + Time.deltaTime;
            GetComponent<Rigidbody2D>().transform.position = new Vector2(posicionX, GetComponent<Rigidbody2D>().transform.position.y);
 
            if (tiempo <= 0)
            {
                tiempo = 15;
                cerrar = true;
                abrir = false;
            }
        }
	}
}
