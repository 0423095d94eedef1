/*
 * Shows the localized GAME_BEGIN text and destroys its object on the first click or tap.
 */
using UnityEngine;

public class Empezar : MonoBehaviour {
	

	void Start () {
		GetComponent<TextMesh>().text = Language.Get("GAME_BEGIN");
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0))
        {
            Destroy(this.gameObject);
        }
	}
}
