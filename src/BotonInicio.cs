/*
 * Loads TitleScene as soon as the object is pressed.
 */
using UnityEngine;

public class BotonInicio : MonoBehaviour {

   
    void OnMouseDown()
    {
        Application.LoadLevel("TitleScene");
    }
}
