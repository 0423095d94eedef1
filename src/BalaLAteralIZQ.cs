/*
 * Launches the projectile rightward at 9 units per second. On touching a Player-tagged collider it
 * posts EsGigante and destroys itself.
 */
using UnityEngine;

public class BalaLAteralIZQ : MonoBehaviour {

	void Start () {
        GetComponent<Rigidbody2D>().velocity = new Vector2(9, 0);
	
	}

    void OnTriggerEnter2D(Collider2D collider)
    {

        if (collider.gameObject.tag.Equals("Player"))
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "EsGigante");

            Destroy(this.gameObject);
        }
    }


    void Update()
    {

    }
}
