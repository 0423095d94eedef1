/*
 * Each frame, stops the giant UFO's body once it is 25 units or more from the lower limit object,
 * and logs each frame it does so.
 */
using UnityEngine;

public class ControlarOvniGigante : MonoBehaviour {
    public GameObject limiteInferior;
    public GameObject ovniGigante;
    private float distancia;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		distancia = Vector3.Distance(ovniGigante.transform.position, limiteInferior.transform.position);
        if(distancia >= 25.0f)
        {
            Debug.Log("DISTANCIA RECORTADA");
            ovniGigante.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
        }
	}
}
