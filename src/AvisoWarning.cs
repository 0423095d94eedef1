/*
 * Blinks a warning made of five objects, toggling all of them every half second (3 counted down at
 * 6 per second), starting with them shown. It destroys its own GameObject ten seconds after Start.
 */
using UnityEngine;

public class AvisoWarning : MonoBehaviour {
    private float tiempoAviso;
    public GameObject W1;
    public GameObject W2;
    public GameObject W3;
    public GameObject W4;
    public GameObject WText;
    private float tiempo = 3;
    private int activo = 1;


	// Use this for initialization
	void Start () {
        tiempoAviso = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        tiempo -= Time.deltaTime * 6;
        if (tiempo <= 0)
        {
	        if (activo > 0) 
	        {
	            W1.SetActive(true);
                W2.SetActive(true);
                W3.SetActive(true);
                W4.SetActive(true);
                WText.SetActive(true);
	        }
	        else
            {
                W1.SetActive(false);
                W2.SetActive(false);
                W3.SetActive(false);
                W4.SetActive(false);
                WText.SetActive(false);
	        }
            // activo flips between 1 and -1, so the next toggle does the opposite.
            activo *= -1;
            tiempo = 3;
        }

        if (Time.time - tiempoAviso >= 10)
        {
            Destroy(gameObject);
        }
    }
}
