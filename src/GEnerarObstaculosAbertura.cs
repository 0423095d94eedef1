/*
 * Moves this object 7 or 8 units toward negative x once, at start, at random.
 */
using UnityEngine;

public class GEnerarObstaculosAbertura : MonoBehaviour
{
	public float range = 4f;




	void Start()
	{
		transform.position = new Vector3( transform.position.x + Random.Range(-8, -6), transform.position.y, transform.position.z);
	}

	void Update()
	{
       
    }

}
