using System.Collections.Generic;
using System.Reflection;
using StandIn;
using UnityEngine;

/// <summary>
/// Counts the copies of each prefab that come into the scene, by the prefab's name.
/// </summary>
public class Contado : MonoBehaviour
{
	public static Dictionary<string, int> veces = new Dictionary<string, int>();
	public string prefab;

	void Awake()
	{
		int n;
		veces.TryGetValue(prefab, out n);
		veces[prefab] = n + 1;
	}

	public static int Veces(string prefab)
	{
		int n;
		veces.TryGetValue(prefab, out n);
		return n;
	}

	/// <summary>
	/// Gives each empty GameObject field of the script a counted prefab named after the field.
	/// </summary>
	public static void Prefabs(MonoBehaviour script)
	{
		veces.Clear();
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
			{
				field.SetValue(script, Prefab(field.Name));
			}
		}
	}

	public static GameObject Prefab(string nombre)
	{
		GameObject prefab = Player.Prefab(nombre);
		prefab.AddComponent<Contado>().prefab = nombre;
		return prefab;
	}
}
