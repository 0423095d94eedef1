using UnityEngine;

public class TraducirAyuda3 : MonoBehaviour {

	public GameObject Pulsacion;


	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Re-read each frame so the current language is always shown.
		Pulsacion.GetComponent<TextMesh> ().text = Language.Get ("AYUDA_3");
		

		
	}
}
