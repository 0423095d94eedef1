/*
 * Mouse version of the swipe reader: the left button's press and release positions give a
 * direction. An upward drag spawns a rocket here, while other directions only log.
 */
using UnityEngine;

public class SwipeNaveMouse : MonoBehaviour {

	public GameObject cohete;

	private Vector2 firstPressPos ;
	private Vector2 secondPressPos ;
	private Vector2 currentSwipe;

	// Use this for initialization
	void Start () {
	
	}
	void CreateCohete()
	{
		
		Instantiate (cohete, transform.position, Quaternion.identity);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
				firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);

		}

		if(Input.GetMouseButtonUp(0))
		{
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			
			//normalize the 2d vector
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x,secondPressPos.y - firstPressPos.y);
			// A click without movement normalizes to zero, which matches none of the strict
			// direction checks.
			currentSwipe.Normalize();
			
			//swipe upwards
			if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
			{

				// No length minimum or rocket count applies here, so any upward drag within 30
				// degrees of vertical spawns one.
				CreateCohete();
				Debug.Log("up swipe");
			}

			//swipe down
			if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
			{
				Debug.Log("down swipe");
			}
			//swipe left
			if(currentSwipe.x < 0  && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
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
