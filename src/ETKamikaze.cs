/*
 * Shifts left by up to 4 random units at spawn, then spins and pushes its body toward the object
 * named Prota with force 2.5 every frame. Once Prota is gone, it removes only this component.
 */
using UnityEngine;

public class ETKamikaze : MonoBehaviour {
    GameObject personaje;
    private float range = 4.0f;	
    private float magnitude = 2.5f;
    void Awake()
    {
        personaje = GameObject.Find ("Prota");
    }
	void Start(){
        transform.position = new Vector3(transform.position.x - range * Random.value,
                                         transform.position.y,
                                         transform.position.z);
    }

	void Update () {
        GetComponent<Rigidbody2D>().transform.Rotate(0,0,Time.deltaTime*65);
        if(personaje == null){
            Destroy(this);
            return;
        }

        Vector2 dir = ((Vector2)personaje.transform.position - (Vector2)transform.position).normalized;
        GetComponent<Rigidbody2D>().AddForceAtPosition(dir*magnitude, transform.position);
    
       
		
	}
}
