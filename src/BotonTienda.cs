/*
 * On release plays the click sound and loads the Horizontal scene.
 */
using UnityEngine;

public class BotonTienda : MonoBehaviour {
   

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        Application.LoadLevel("Horizontal");
    }
}
