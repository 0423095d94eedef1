using UnityEngine;

public class ScrollFINAL : MonoBehaviour {

	public float velocidad;
	private float tiempoInicio;
	private bool enMovimiento =true;

	// Use this for initialization
	void Start () {
		
		// Always scrolls, counting from when the object starts.
		tiempoInicio = Time.time;
		
	}
	
	// Update is called once per frame
	void Update () {

		
		GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (1, (-Time.time + tiempoInicio) * velocidad % 1);

	}
}
