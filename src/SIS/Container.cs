/*
 * An Inspector-serializable entry pairing a string id with a prefab and a parent Transform.
 */
using UnityEngine;
using System;

namespace SIS
{
	[System.Serializable]
	public class Container 
	{
		public string id;
		public GameObject prefab;
		public Transform parent;
	}
}
