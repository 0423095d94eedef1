/*
 * Reads touch input and spawns a cohete at this object's position for each quick vertical swipe,
 * whether up or down. A swipe must start with Began, end with Ended within 1 s and cover more than
 * 10 pixels. Horizontal swipes only log.
 */
using UnityEngine;

public class LanzarNaveSwipe : MonoBehaviour
{
	public GameObject cohete;
	/// <summary>
	/// The start fields are shared by all fingers, so each new Began overwrites the previous
	/// finger's start.
	/// </summary>
	private Vector2 fingerStartPos = Vector2.zero;
	Vector3 posicion = Vector3.zero;
	private float fingerStartTime = 0.0f;
	private bool isSwipe = false;
	private float minSwipeDist = 10.0f;
	private float maxSwipeTime = 1f;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	void CreateCohete()
	{
		Instantiate(cohete, transform.position, Quaternion.identity);
	}
	
	void Update()
	{
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{ 
				switch (touch.phase)
				{
				case TouchPhase.Began:
					isSwipe = true;
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					break;
					
				case TouchPhase.Canceled:
					isSwipe = false;
					break;
					
				case TouchPhase.Ended:
					// Example: a touch starts at (100,200) and ends at (110,400) 0.3 s later. The
					// distance is about 200, |dy| is larger than |dx|, so this counts as a
					// vertical up swipe and spawns a cohete.
					float gestureTime = Time.time - fingerStartTime;
					float gestureDist = (touch.position - fingerStartPos).magnitude;
					
					if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
					{
						Vector2 direction = touch.position - fingerStartPos;
						Vector2 swipeType = Vector2.zero;
						
						// When |x| equals |y|, the swipe counts as vertical.
						if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
						{
							// the swipe is horizontal:
							
							swipeType = Vector2.right * Mathf.Sign(direction.x);
						}
						else
						{	
							// the swipe is vertical:
							swipeType = Vector2.up * Mathf.Sign(direction.y);
							Debug.Log("SWYPE DETECTADO");
							posicion.x = swipeType.x;
							posicion.y = transform.position.y;
							posicion.z = transform.position.z;
						}
						
						if (swipeType.x != 0.0f)
						{
							if (swipeType.x > 0.0f)
							{
								// MOVE RIGHT
								Debug.Log("SWYPE DETECTADO");
							}
							else
							{
								// MOVE LEFT
								Debug.Log("SWYPE DETECTADO");
								
							}
						}
						
						// Up and down do the same thing. CreateCohete always uses
						// transform.position with no rotation.
						if (swipeType.y != 0.0f)
						{
							if (swipeType.y > 0.0f)
							{
								// MOVE UP
								Debug.Log("SWYPE DETECTADO");
								posicion.x = swipeType.x;
								posicion.y = transform.position.y;
								posicion.z = transform.position.z;
								CreateCohete();
							}
							else
							{
								// MOVE DOWN
								Debug.Log("SWYPE DETECTADO");
								posicion.Set(swipeType.x, transform.position.y, transform.position.z);
								CreateCohete();
							}
						}
					}
					break;
				}  
			}
		}
	}
}
