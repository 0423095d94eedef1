using UnityEngine;

/// <summary>
/// Score and best labels, re-translated from Language every frame.
/// </summary>
public class TraducirPuntos : MonoBehaviour {

	public GameObject Score;
	public GameObject Best;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Score.GetComponent<TextMesh> ().text = Language.Get ("SCORE");
		Best.GetComponent<TextMesh> ().text = Language.Get ("BEST");
	}
}
