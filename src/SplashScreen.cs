using UnityEngine;

public class SplashScreen : MonoBehaviour {

	/// <summary>
	/// At ten per second, 50 keeps the splash up for about 5 seconds.
	/// </summary>
	float tiempo = 50f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		tiempo = tiempo - Time.deltaTime*10;

		if (tiempo <= 0) {

			// Runs every frame until the new scene loads.
			Application.LoadLevel ("TitleScene");



		}
	}
}
