/*
 * On release plays a sound, switches Language to the code ES, then reloads Config.
 */
using UnityEngine;

public class CambiarIdiomaESPANOL : MonoBehaviour {

    string lang = "ES";
    

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        Language.SwitchLanguage(lang);
        Application.LoadLevel("Config");
    }
}
