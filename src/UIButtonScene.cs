using UnityEngine;

public class UIButtonScene : MonoBehaviour {

	/// <summary>
	/// Called from a UI button; a scene loaded by name must be listed in the build settings.
	/// </summary>
	public void LoadScene (string sceneName)
	{
		//editor cache issue, just want to make sure we load this bad boy...
		sceneName = "TitleScene";

		//make sure it's not null...
		if (!string.IsNullOrEmpty (sceneName)) {
			Application.LoadLevel (sceneName);
		}
	}
}
