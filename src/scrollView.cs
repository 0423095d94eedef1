/*
 * Each OnGUI pass draws an unstyled, empty IMGUI scroll view and keeps its scroll offset for the
 * next pass.
 */
using UnityEngine;

public class scrollView : MonoBehaviour {

	Touch touch;
	public float speed = 0.1f;
	
	private Vector2 scrollPosition = Vector2.zero;
	private string longString = "This is a long-ish string";

	// Use this for initialization
	void Start () {
	
	}
	
	void OnGUI () {
		// The view starts at (50,50); its 300-wide content is twice the screen height.
		scrollPosition = GUI.BeginScrollView(new Rect(50, 50, Screen.width - 50, Screen.height - 50), scrollPosition, 
		                                     new Rect(10, 0, 300, Screen.height * 2), GUIStyle.none, GUIStyle.none );
		GUI.EndScrollView ();
	}

	// Update is called once per frame
	void Update () {
	}
}
