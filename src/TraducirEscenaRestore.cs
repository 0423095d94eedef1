using UnityEngine;

/// <summary>
/// Sets the restore screen's labels every frame, so they follow the current language.
/// </summary>
public class TraducirEscenaRestore : MonoBehaviour {

	public GameObject No;
	public GameObject Si;
	public GameObject Restore;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		No.GetComponent<TextMesh> ().text = Language.Get ("GAME_NO");
		Si.GetComponent<TextMesh> ().text = Language.Get ("GAME_SI");
		Restore.GetComponent<TextMesh> ().text = Language.Get ("GAME_RESTORE");
	}
}
