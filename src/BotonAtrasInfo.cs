using UnityEngine;

public class BotonAtrasInfo : MonoBehaviour {

	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

   

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
		// Returns to the Config scene.
		Application.LoadLevel("Config");
    }
}
