/*
 * Slides the obstacle back and forth on x without end: it moves right at 1 unit per second while
 * cerrar is set, then left while abrir is set. tiempo drops 10 per second from 15, so each leg
 * lasts 1.5 s and covers about 1.5 units.
 */
using UnityEngine;

public class CerrarObstaculo : MonoBehaviour {

	float posicionX;
	bool abrir;
	float tiempo = 15f;
	bool cerrar = true;
	void Start () {
		
	}
	
	void Update () {
		if(cerrar)
		{
			tiempo -= Time.deltaTime*10;
			posicionX = GetComponent<Rigidbody2D>().transform.position.x + Time.deltaTime;
			GetComponent<Rigidbody2D>().transform.position = new Vector2(posicionX, GetComponent<Rigidbody2D>().transform.position.y);
			if(tiempo <= 0)
			{
				tiempo = 15f;
				cerrar = false;
				abrir = true;
			}

		}
		if(abrir)
		{
			tiempo -= Time.deltaTime*10;
			posicionX = GetComponent<Rigidbody2D>().transform.position.x - Time.deltaTime;
			GetComponent<Rigidbody2D>().transform.position = new Vector2(posicionX, GetComponent<Rigidbody2D>().transform.position.y);
			if(tiempo <= 0)
			{
				tiempo = 15f;
				cerrar = true;
				abrir = false;
			}
		}
	}
}
