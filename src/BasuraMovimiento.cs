/*
 * Slides the object back and forth along x by writing its transform position each frame. It moves
 * right first, then left, each phase lasting about 1.5 seconds at one unit per second, and then
 * repeats.
 */
using UnityEngine;

public class BasuraMovimiento : MonoBehaviour {
    private float posicionX;
    private bool abrir, cerrar = true;

    /// <summary>
    /// Counts down at 10 per second, so 15 lasts 1.5 seconds. On reaching zero the phase flips, and
    /// the second block also runs in that same frame.
    /// </summary>
    private float tiempo = 15;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (cerrar)
        {
            tiempo -= Time.deltaTime * 10;

            posicionX = GetComponent<Rigidbody2D>().transform.position.x + Time.deltaTime;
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

            posicionX = GetComponent<Rigidbody2D>().transform.position.x - Time.deltaTime;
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
