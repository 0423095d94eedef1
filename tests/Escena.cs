using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Parts of a scene that the tests place by hand.
/// </summary>
public static class Escena
{
	/// <summary>
	/// A still, tagged box that others meet by contact, as the limits are.
	/// </summary>
	public static GameObject Fijo(string tag, float x, float y, float ancho, float alto)
	{
		GameObject fijo = new GameObject(tag);
		fijo.tag = tag;
		fijo.transform.position = new Vector3(x, y, 0);
		fijo.AddComponent<BoxCollider2D>().size = new Vector2(ancho, alto);
		return fijo;
	}

	/// <summary>
	/// What the program prints while the action runs.
	/// </summary>
	public static string Salida(Action accion)
	{
		TextWriter antes = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		try
		{
			accion();
		}
		finally
		{
			Console.SetOut(antes);
		}
		return salida.ToString();
	}
}
