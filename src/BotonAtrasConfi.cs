using UnityEngine;

public class BotonAtrasConfi : MonoBehaviour {

	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

   

    /// <summary>
    /// OnMouseUp needs a collider on this object.
    /// </summary>
    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        Application.LoadLevel("TitleScene");
    
    }
}
