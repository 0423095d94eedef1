using UnityEngine;

public class BotonConfi : MonoBehaviour {

	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

   

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        // The scene name must be listed in the build settings.
        Application.LoadLevel("Config");
    }
}
