using UnityEngine;

namespace SIS
{
	public class Spin : MonoBehaviour
	{
		public float rotationsPerSecond = 0.1f;
		
		void Update ()
		{
			//this will be a simple spinner for the activity indicators
			Vector3 rot = transform.localEulerAngles;
			// Subtracting turns the object clockwise; 0.1 rotations per second is 36 degrees per
			// second at any frame rate. A negative value reverses the spin.
			rot.z = rot.z - rotationsPerSecond * 360f * Time.deltaTime;
			transform.localEulerAngles = rot;
		}
	}
}
