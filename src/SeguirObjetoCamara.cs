using UnityEngine;

/// <summary>
/// Copies only the camera's Y, so this object keeps its own X and Z.
/// </summary>
public class SeguirObjetoCamara : MonoBehaviour {


	public Transform camara;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		


			transform.position = new Vector3 (transform.position.x, camara.position.y, transform.position.z);

			



	}
}
