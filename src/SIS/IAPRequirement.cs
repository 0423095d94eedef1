using UnityEngine;
using System;

namespace SIS
{
	/**
	 * This is a serializable class for IAP Requirement, which will be used in the Inspector
	 * the variables MUST be public!
	 */
	[System.Serializable]
	public class IAPRequirement
	{
		//string unique id IAP Requirement entry
		public string entry;

		//target value of the requirement
		public int target;

		//label text describing the requirement
		public string labelText;

		//id of the next item
		public string nextId;
	}
}
