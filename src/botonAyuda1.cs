using UnityEngine;
public class botonAyuda1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Help pages chain in order: ayuda1 to ayuda5, then MainScene.
	/// </summary>
	void OnMouseUp() {
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel ("ayuda2");
	}
}
