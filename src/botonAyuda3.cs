using UnityEngine;
public class botonAyuda3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Next page is ayuda4; the click sound starts as the scene swaps.
	/// </summary>
	void OnMouseUp() {
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel ("ayuda4");
	}
}
