using UnityEngine;
using System;

namespace SIS
{
	/// <summary>
	/// Asset holding a general counter, an on or off flag and the last checked time.
	/// </summary>
	[System.Serializable]
	public class ReviewConfig : ScriptableObject
    {
        //this defines a general custom counter
        public int counter = 0;

        //whether this is active
        public bool active = true;

        //the last checked time
        public double lastCheck = 0;
    }
}
