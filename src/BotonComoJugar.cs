using UnityEngine;

public class BotonComoJugar : MonoBehaviour {

	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

   

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        // ayuda1 is also the scene BotonJugar opens on first play.
        Application.LoadLevel("ayuda1");
    }
}
