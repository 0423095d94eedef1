/*
 * Opens a fixed web address in the browser when pressed.
 */
using UnityEngine;

public class BotonIraWEB : MonoBehaviour {

    
    void OnMouseDown()
    {
        Application.OpenURL("http://www.studio-games.example/");
    }
}
