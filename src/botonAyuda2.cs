using UnityEngine;
public class botonAyuda2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Scene ayuda3 must be in the build settings for LoadLevel to find it.
	/// </summary>
	void OnMouseUp() {
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel ("ayuda3");
	}
}
