using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Texts of the current language, read from Resources/ES, EN, FR or PT as KEY=text lines. The
/// choice is kept in PlayerPrefs; English until one is chosen.
/// </summary>
public class Language
{
	private static Dictionary<string, string> textos;

	/// <summary>
	/// A key missing from the language file comes back as the key itself.
	/// </summary>
	public static string Get(string key)
	{
		if (textos == null)
		{
			Cargar(PlayerPrefs.GetString("language", "EN"));
		}
		string texto;
		return textos.TryGetValue(key, out texto) ? texto : key;
	}

	public static void SwitchLanguage(string lang)
	{
		PlayerPrefs.SetString("language", lang);
		Cargar(lang);
	}

	private static void Cargar(string lang)
	{
		textos = new Dictionary<string, string>();
		foreach (string linea in Resources.Load<TextAsset>(lang).text.Split('\n'))
		{
			int igual = linea.IndexOf('=');
			if (igual > 0)
			{
				textos[linea.Substring(0, igual).Trim()] = linea.Substring(igual + 1).Trim();
			}
		}
	}
}
