using UnityEngine;

public class TraducirAyuda4 : MonoBehaviour {

	public GameObject SwypeDown;


	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Re-read each frame so the current language is always shown.
		SwypeDown.GetComponent<TextMesh> ().text = Language.Get ("AYUDA_4");
		

		
	}
}
