/*
 * Every frame, sets the TextMesh text of five assigned objects to what Language.Get returns for
 * fixed keys; Start is empty, so labels fill on the first Update.
 */
using UnityEngine;

public class TraducirEscenaConfig : MonoBehaviour {

	public GameObject Mute;
	public GameObject HowPlay;
	public GameObject Restore;
	public GameObject Credits;
	public GameObject Idiomas;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Each assigned object needs a TextMesh component, or this assignment fails.
		Mute.GetComponent<TextMesh> ().text = Language.Get ("GAME_MUTE");
		HowPlay.GetComponent<TextMesh> ().text = Language.Get ("GAME_HOW");
		Restore.GetComponent<TextMesh> ().text = Language.Get ("GAME_RESTORE");
		Credits.GetComponent<TextMesh> ().text = Language.Get ("GAME_CREDITS");
		Idiomas.GetComponent<TextMesh> ().text = Language.Get ("GAME_IDIOMA");
	}
}
