using UnityEngine;

public class BotonNOReset : MonoBehaviour {

	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        // Leaves without touching saved data.
        Application.LoadLevel("Config");
    }

}
