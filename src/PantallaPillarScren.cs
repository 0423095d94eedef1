using UnityEngine;

/// <summary>
/// Letterboxes or pillarboxes the camera so the view keeps a 9:16 portrait ratio.
/// </summary>
public class PantallaPillarScren : MonoBehaviour {

	// Use this for initialization
	void Start () {

		float targetaspect = 9.0f / 16.0f;

		float windowaspect =  (float)Screen.width / Screen.height;


		// Example: 1080x1920 gives 0.5625/0.5625 = 1, so the view fills the screen; 1080x2340
		// gives about 0.82, so there are bars top and bottom.
		float scaleheight = windowaspect / targetaspect;

		Camera camera = GetComponent<Camera>();

		if (scaleheight < 1.0f) 
		{  
			Rect rect = camera.rect;
		
			rect.width = 1.0f;
			rect.height = scaleheight;
			rect.x = 0;
			rect.y = (1.0f - scaleheight) / 2.0f;
		
			camera.rect = rect;
		}
		 else 
		{ 
			// Screens that are too wide shrink the width instead and centre it with equal side
			// bars.
			float scalewidth = 1.0f / scaleheight;
		
			Rect rect = camera.rect;
		
			rect.width = scalewidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scalewidth) / 2.0f;
			rect.y = 0;
		
			camera.rect = rect;
		}



	}

	// Update is called once per frame
	void Update () {
	}
}
