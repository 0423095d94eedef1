/*
 * Reads the first touch as a swipe, keeping the start point from the Began frame and comparing it
 * on Ended. An up swipe spends a rocket and spawns one; a down swipe posts EsReducido. Both work
 * only while the character is falling and allows that action.
 */
using UnityEngine;

public class SwipeNAveTouch : MonoBehaviour {

	public GameObject cohete;

	public ControladorPersonaje personaje;

	private Vector2 firstPressPos ;
	private Vector2 secondPressPos ;
	private Vector2 currentSwipe;
	
	private float length;



	#region Unity MonoBehaviour methods	
	
	void CreateCohete()
	{
		
		Instantiate (cohete, transform.position, Quaternion.identity);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		length = 0;

		if (Input.touches.Length > 0){
			Touch t = Input.GetTouch(0);
			
			// Began is checked before Ended, so a touch that starts and ends in one frame measures
			// from its own start.
			if(t.phase == TouchPhase.Began)
			{
				firstPressPos = new Vector2(t.position.x,t.position.y);
				

				
			}
			
			if(t.phase == TouchPhase.Ended)
			{
				
				secondPressPos = new Vector2(t.position.x,t.position.y);
				currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x,secondPressPos.y - firstPressPos.y);
				
				// Length is in pixels and is taken before normalizing; only the up and down swipes
				// require more than 80.
				length = currentSwipe.magnitude;
				// Make sure it was a legit swipe, not a tap
				
				//normalize the 2d vector
				currentSwipe.Normalize();
				
				//swipe upwards
				if(currentSwipe.y > 0 && length> 80 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f  )
				{
								

					// The direction test allows up to 30 degrees from vertical. For example, a
					// drag of (30, 100) has length 104 and normalized x 0.29, so it counts as up.
					if(EstadoJuego.estadoJuego.cohetes > 0 && personaje.cayendo == true && personaje.permitirCohete == true){

						EstadoJuego.estadoJuego.cohetes = EstadoJuego.estadoJuego.cohetes -1;

						CreateCohete();
					}

				}

				

				//swipe down
				if(currentSwipe.y < 0 && length> 80 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
				{

					if(EstadoJuego.estadoJuego.reducciones > 0 && personaje.cayendo == true && personaje.permitirReducir == true){

						// Reducir pickups add to reducciones, but this branch doesn't subtract
						// from it.
						personaje.inmortales = false;

						personaje.permitirReducir = false;



						NotificationCenter.DefaultCenter ().PostNotification (this, "EsReducido");

					}




					
				}
							
				//swipe left
				if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) 
				{
					Debug.Log("left swipe");
				}
				//swipe right
				if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					Debug.Log("right swipe");
				}
				
			}
		}
	
		
	}
	#endregion
}
