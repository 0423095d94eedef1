using UnityEngine;
public class botonAyuda4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Goes to ayuda5, whose button then returns to MainScene.
	/// </summary>
	void OnMouseUp() {
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel ("ayuda5");
	}
}
