using UnityEngine;

public class OsbtaculosDerIzq : MonoBehaviour
{
	private int posicionX = 3;
	private int direccion;
	// Use this for initialization
	void Start ()
	{
		// Integer Random.Range(-1, 2) yields -1, 0 or 1. Rejecting 0 means the spawn shifts
		// exactly 3 units left or right.
		while(direccion == 0)
		{
			direccion = Random.Range(-1,2);
		}
		posicionX = posicionX * direccion;
		transform.position = new Vector3 (transform.position.x+posicionX,transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
