using UnityEngine;

public class NuevoRecord : MonoBehaviour
{
	float tiempo = 6f;
	/// <summary>
	/// Flips between 1 and -1. The first toggle hides the sprite.
	/// </summary>
	int activo = 1;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 6 units at 6 per second, so the banner toggles visibility once per second.
		tiempo -= Time.deltaTime * 6f;

		if(tiempo<=0)
		{

			if(activo>0) 
			{
				GetComponent<SpriteRenderer>().enabled = false;
			}
			else
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
			activo *= -1;
			tiempo = 6f;
		}
	}
}
