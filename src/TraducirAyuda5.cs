using UnityEngine;

public class TraducirAyuda5 : MonoBehaviour {

	public GameObject SwypeUp;


	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Re-read each frame so the current language is always shown.
		SwypeUp.GetComponent<TextMesh> ().text = Language.Get ("AYUDA_5");
		

		
	}
}
