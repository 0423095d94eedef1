using UnityEngine;

/// <summary>
/// Singleton kept across scene loads. GetInstance reuses or creates an object named
/// ControlarAnuncios and its component; Awake destroys any extra copy.
/// </summary>
public class ControlarAnuncios : MonoBehaviour {
    
    private static ControlarAnuncios _instance;

	public static ControlarAnuncios Instance{
		get {
			return GetInstance ();
		}
	}

	public static ControlarAnuncios GetInstance() {
		if (_instance == null) {
			GameObject go = GameObject.Find ("ControlarAnuncios");
			if (go == null) {
				go = new GameObject("ControlarAnuncios");
			}

			_instance = go.GetComponent<ControlarAnuncios> ();
			if (_instance == null) {
				_instance = go.AddComponent<ControlarAnuncios> ();
			}
		}



		return _instance;
	}

	private void Awake() {
		if (_instance == null) {
			_instance = this;
		} else if (_instance != this) {
			Destroy (gameObject);
		}

		DontDestroyOnLoad (gameObject);
	}
	
	void Start () {
      
		// Debug builds clear the reward cooldown every start.
		if (Debug.isDebugBuild) {
			botonVerAnuncios.ResetRewardCooldownTime();
		}
	}
}
