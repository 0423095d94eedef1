using UnityEngine;

public class ControlIconoSonidos : MonoBehaviour {
    public GameObject altavozOFF;

	// Use this for initialization
	void Start () {
		// Shows the muted-speaker icon only when the saved sound setting is zero.
		if(EstadoJuego.estadoJuego.sonidos == 0)
        {
            altavozOFF.SetActive(true);
        }
        else
        {
            altavozOFF.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
