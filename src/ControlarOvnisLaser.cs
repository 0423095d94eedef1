/*
 * Runs four tagged laser saucers through a timed sequence that starts when an OvniLaserOK
 * notification arrives. The handler starts the top and bottom saucers moving down and raises the
 * first phase flag. Update then runs each flagged phase on the shared tiempo countdown, and each
 * phase hands over to the next flag when tiempo reaches zero. The velocity fields carry over
 * between phases.
 */
using UnityEngine;

public class ControlarOvnisLaser : MonoBehaviour
{
	private GameObject ovniSuperior;
	private GameObject ovniInferior;
	private GameObject ovniIzquierda;
	private GameObject ovniDerecha;
	private float velocidadY;
	private float velocidadX;
	private bool moverVertical;
	private bool moverHorizontal;
	private bool volverVertical;
	private bool volverHorizontal;
	private float tiempo = 15f;
	// Use this for initialization
	void Awake ()
	{
		// Each tag must match an active object when Awake runs, because the phase code uses these
		// fields without null checks.
		ovniSuperior = GameObject.FindWithTag ("OvniLaserSuperior");
		ovniInferior = GameObject.FindWithTag ("OvniLaserInferior");
		ovniIzquierda = GameObject.FindWithTag ("OvniLaserIzquierda");
		ovniDerecha = GameObject.FindWithTag ("OvniLaserDerecha");

	}
	void Start ()
	{
		NotificationCenter.DefaultCenter ().AddObserver (this, "OvniLaserOK");
	}

	private void OvniLaserOK(Notification notificacion)
	{
		Debug.Log ("OVNIS LASER OK");
		// velocidadX is set back to 1 because the last phase leaves it at 0. tiempo is not reset
		// here, so it relies on still holding 15.
		velocidadY =-3.8f;
		velocidadX = 1.0f;
		ovniSuperior.GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadY);
		ovniInferior.GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadY);
		moverVertical = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each finished phase sets the next flag, and because the checks run in this order, that
		// phase starts in the same frame.
		if(moverVertical)
		{
			// Timings at 10 per second: vertical 1.5 s, sideways 1.5 s, hold 7 s, return 1.5 s.
			tiempo -= Time.deltaTime * 10f;
			if(tiempo <= 0)
			{
				tiempo = 15f;
				velocidadY =-2.2f;
				ovniSuperior.GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadY);
				ovniInferior.GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadY);
				moverVertical = false;
				moverHorizontal = true;
			}
		}
		if(moverHorizontal)
		{
			tiempo -= Time.deltaTime * 10f;
			// velocidadY is still -2.2 from the previous phase, so the side saucers move right and
			// down.
			ovniIzquierda.GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
			ovniDerecha.GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
			if(tiempo <= 0)
			{
				// A count of 70 gives the 7 s hold. The side saucers keep falling at -2.2 while
				// the hold runs.
				tiempo = 70f;
				velocidadX = 0;
				ovniIzquierda.GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
				ovniDerecha.GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
				moverHorizontal = false;
				volverVertical = true;
			}
		}
		if(volverVertical)
		{
			velocidadY =-2f;
			tiempo -= Time.deltaTime * 10f;
			ovniSuperior.GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadY);
			ovniInferior.GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadY);
			if(tiempo <= 0)
			{
				tiempo = 15f;
				velocidadY =-2.2f;
				ovniSuperior.GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadY);
				ovniInferior.GetComponent<Rigidbody2D>().velocity = new Vector2 (0, velocidadY);
				volverVertical = false;
				volverHorizontal = true;
			}
		}
		if(volverHorizontal)
		{
			// Moving left at 1 unit/s for 1.5 s undoes the 1.5 units moved right, provided nothing
			// else changed their velocity.
			velocidadX = -1.0f;
			tiempo -= Time.deltaTime * 10f;
			ovniIzquierda.GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
			ovniDerecha.GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
			if(tiempo <= 0)
			{
				tiempo = 15f;
				velocidadX = 0;
				ovniIzquierda.GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
				ovniDerecha.GetComponent<Rigidbody2D>().velocity = new Vector2 (velocidadX, velocidadY);
				volverHorizontal = false;
			}
		}

	}
}
