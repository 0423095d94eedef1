using UnityEngine;

public class MensajeFinal : MonoBehaviour
{
	private float tiempoParar = 200f;
	// Use this for initialization
	void Start ()
	{
		GetComponent<Rigidbody2D>().velocity = new Vector2 (0, -1.8f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 200 units at 10 per second: after 20 s the fall speeds up from 1.8 to 2.2.
		tiempoParar -= Time.deltaTime * 10f;
		if(tiempoParar <=0)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2 (0, -2.2f);
		}

	}
}
