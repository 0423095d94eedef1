using UnityEngine;

/// <summary>
/// Toggles the mesh every half second.
/// </summary>
public class ParpadeoCheckPoint : MonoBehaviour {


	float tiempo =3f;
	int activo = 1;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// 3 divided by 6 per second makes each toggle 0.5 seconds apart.
		tiempo = tiempo - Time.deltaTime*6;

		if (tiempo <= 0)
		{
			if (activo > 0)
			{

				GetComponent<MeshRenderer> ().enabled = false;

			}
			else
			{

				GetComponent<MeshRenderer> ().enabled = true;
			}

			// activo switches between 1 and -1 to track visibility.
			activo *= -1;

			tiempo = 3f;

		}

	}

}
