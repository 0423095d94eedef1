/*
 * While the first touch moves, shifts this object vertically, keeping world y within -40 to 0.
 */
using UnityEngine;

public class scrollTienda : MonoBehaviour {

	public float speed = 0.01f;
	
	
	void Update () {

		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				//0.01 prefer  for mobile
				Vector2 t = Input.GetTouch(0).deltaPosition;
				// A 100-pixel upward drag at speed 0.01 moves it 1 unit down.
				transform.Translate(0, -t.y * speed, 0);
				transform.position = new Vector3(transform.position.x, Mathf.Clamp(transform.position.y, -40, 0), transform.position.z);
			}
		}
	}
}
