using UnityEngine;

public class DestruirObjetosSinRigibody : MonoBehaviour {
    /// <summary>
    /// Lifetime of 6 seconds: 60 drained at 10 per second.
    /// </summary>
    private float tiempoDestruccion = 60f;

	// Update is called once per frame
	void Update () {
		tiempoDestruccion -= Time.deltaTime * 10;
        if(tiempoDestruccion <= 0)
        {
            Destroy(this.gameObject);
        }
	}
}
