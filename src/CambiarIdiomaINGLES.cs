/*
 * On release plays a sound, switches Language to the code EN, then reloads Config.
 */
using UnityEngine;

public class CambiarIdiomaINGLES : MonoBehaviour {

    string lang = "EN";

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        Language.SwitchLanguage(lang);
        Application.LoadLevel("Config");
    }
}
