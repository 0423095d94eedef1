using UnityEngine;

public class TraducirAyuda2 : MonoBehaviour {

	public GameObject Pulsar;


	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Re-read each frame so the current language is always shown.
		Pulsar.GetComponent<TextMesh> ().text = Language.Get ("AYUDA_2");
		

		
	}
}
