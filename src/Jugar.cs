/*
 * Draws a JUGAR button that loads MainScene when clicked.
 */
using UnityEngine;

public class Jugar : MonoBehaviour {
	
	void OnGUI () {
		if (GUI.Button(new Rect(10,70,50,30), "JUGAR")) {
			Application.LoadLevel("MainScene");
		}
	}
}
