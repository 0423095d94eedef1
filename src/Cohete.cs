/*
 * Flies straight up and destroys most objects it touches, spawning an explosion prefab chosen by
 * the hit object's tag. Tags in the first list are left alone. Each known hazard tag has its own
 * prefab, and every other tag falls back to the generic explosion.
 */
using UnityEngine;

public class Cohete : MonoBehaviour {    
    public GameObject explosion;
    public GameObject explosionBasuraMarron;
    public GameObject explosionBasuraVerde;
    public GameObject explosionBasuraGris;
    public GameObject explosionMeteorito;
    public GameObject explosionBalaRoja;
    public GameObject explosionBalaVerde;
    public GameObject explosionMina;
    public GameObject explosionBolaLila;
    public GameObject explosionBolaAmarilla;

    void Start () {
        // The speed is a constant 5 world units per second upward with no sideways drift, and
        // nothing in this component changes it later.
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 5);
    }

    void Update () {
        
    }

    void OnTriggerEnter2D (Collider2D other)
    {
        // Objects with these tags pass through untouched, so the rocket ignores bosses, the
        // destroyer, the player, the screen limits, the shield, bonuses and buttons.
        if(other.gameObject.tag == "enemigosJefes" || other.gameObject.tag == "destructor"|| other.gameObject.tag == "Player" || other.gameObject.tag == "LimiteSuperior" || other.gameObject.tag == "LimiteDerecho" || other.gameObject.tag == "LimiteIzquierdo" ||other.gameObject.tag == "limiteinferior" || other.gameObject.tag == "proteccion" || other.gameObject.tag == "bonus" || other.gameObject.tag == "boton")
        {
            //nada
        }
        else if (other.gameObject.tag == "basura")
        {
            // Each branch spawns its prefab at the hit object's position and rotation before
            // destroying it, so the effect appears where the object was.
            Instantiate(explosionBasuraMarron, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "basuraVerde")
        {
            Instantiate(explosionBasuraVerde, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "basuraGris")
        {
            Instantiate(explosionBasuraGris, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "balaRoja")
        {
            Instantiate(explosionBalaRoja, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "balaVerde")
        {
            Instantiate(explosionBalaVerde, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "meteorito")
        {
            Instantiate(explosionMeteorito, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "mina")
        {
            Instantiate(explosionMina, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "bolaLila")
        {
            Instantiate(explosionBolaLila, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == "bolaAmarilla")
        {
            Instantiate(explosionBolaAmarilla, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
        else
        {
            // Any tag not listed above, including untagged objects, is still destroyed and gets
            // the generic explosion.
            Instantiate(explosion, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }
    }
}
