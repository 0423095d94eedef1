/*
 * Trigger that destroys whatever enters it unless its tag is on the ignore list. It spawns an
 * explosion prefab matched to the tag at the destroyed object's position and rotation. Objects
 * tagged enemigosJefes, cohete, bonus, boton or any of the limit tags pass through untouched.
 */
using UnityEngine;

public class Proteccion : MonoBehaviour {

	/// <summary>
	/// Generic explosion, used for any tag without its own prefab below.
	/// </summary>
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

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerEnter2D(Collider2D other){

		// Listed tags land in this empty branch, so touching this object neither explodes nor
		// removes them. Adding a tag here makes that object immune.
		if (other.gameObject.tag == "enemigosJefes" || other.gameObject.tag == "cohete" || other.gameObject.tag == "limitesuperiorLaser" || other.gameObject.tag == "LimiteDerecho" || other.gameObject.tag == "LimiteIzquierdo" || other.gameObject.tag == "LimiteSuperior" || other.gameObject.tag == "limiteinferior" || other.gameObject.tag == "limitadores" || other.gameObject.tag == "bonus" || other.gameObject.tag == "boton") {











		} else {

			// Each tag is checked in turn against its own explosion prefab. The first match spawns
			// that prefab and destroys the object, and the chain ends there.
			if (other.gameObject.tag == "basura"){

				Instantiate (explosionBasuraMarron, other.transform.position, other.transform.rotation);
				Destroy (other.gameObject);

			}else{

				if (other.gameObject.tag == "basuraVerde"){
					
					Instantiate (explosionBasuraVerde, other.transform.position, other.transform.rotation);
					Destroy (other.gameObject);
				}else{

					if (other.gameObject.tag == "basuraGris"){
						
						Instantiate (explosionBasuraGris, other.transform.position, other.transform.rotation);
						Destroy (other.gameObject);
					}else{

						if (other.gameObject.tag == "balaRoja"){
							
							Instantiate (explosionBalaRoja, other.transform.position, other.transform.rotation);
							Destroy (other.gameObject);
						}else {

							if (other.gameObject.tag == "balaVerde"){
								
								Instantiate (explosionBalaVerde, other.transform.position, other.transform.rotation);
								Destroy (other.gameObject);
							}else {

								if (other.gameObject.tag == "meteorito"){
									
									Instantiate (explosionMeteorito, other.transform.position, other.transform.rotation);
									Destroy (other.gameObject);
								}else {

									if (other.gameObject.tag == "mina"){
										
										Instantiate (explosionMina, other.transform.position, other.transform.rotation);
										Destroy (other.gameObject);
									}else {

										if (other.gameObject.tag == "bolaLila"){
										
											Instantiate (explosionBolaLila, other.transform.position, other.transform.rotation);
											Destroy (other.gameObject);
										}else{

											if (other.gameObject.tag == "bolaAmarilla"){
												
												Instantiate (explosionBolaAmarilla, other.transform.position, other.transform.rotation);
												Destroy (other.gameObject);
											}else {

												// Any tag not named above, including Untagged
												// objects, is still destroyed, with the generic
												// explosion. A new enemy type needs its own branch
												// to get its own effect.
												Instantiate (explosion, other.transform.position, other.transform.rotation);
												Destroy (other.gameObject);
											
											}

										}

									}

								}

							}

						}

					}

				}

			}
				


		}


	}
}
