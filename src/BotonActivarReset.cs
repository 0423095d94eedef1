using UnityEngine;

public class BotonActivarReset : MonoBehaviour {

    public GameObject camaraRESET;

	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    /// <summary>
    /// Only activates camaraRESET; no saved data changes here.
    /// </summary>
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();

        camaraRESET.SetActive(true);
    }

}
