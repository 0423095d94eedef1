/*
 * On release plays a sound, switches Language to the code FR, then reloads Config.
 */
using UnityEngine;

public class CambiarIdiomaFRANCES : MonoBehaviour {

    string lang = "FR";
    

    void OnMouseUp()
    {
        GetComponent<AudioSource>().Play();
        Language.SwitchLanguage(lang);
        Application.LoadLevel("Config");
    }
}
