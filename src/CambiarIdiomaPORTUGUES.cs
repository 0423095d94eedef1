/*
 * On release plays a sound, switches Language to the code PT, then reloads Config.
 */
using UnityEngine;

public class CambiarIdiomaPORTUGUES : MonoBehaviour {

    string lang = "PT";
    

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        Language.SwitchLanguage(lang);
        Application.LoadLevel("Config");
    }
}
