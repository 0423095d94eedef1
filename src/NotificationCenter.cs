using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One shared centre that passes named notifications between scripts. Each observer of a name is
/// sent the message of that name with a Notification; an observer without such a method is passed
/// over and destroyed observers are dropped.
/// </summary>
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;

	private Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null)
		{
			defaultCenter = new NotificationCenter();
		}
		return defaultCenter;
	}

	/// <summary>
	/// Registering the same observer twice for one name keeps a single entry.
	/// </summary>
	public void AddObserver(Component observer, string name)
	{
		if (!observadores.ContainsKey(name))
		{
			observadores[name] = new List<Component>();
		}
		if (!observadores[name].Contains(observer))
		{
			observadores[name].Add(observer);
		}
	}

	public void PostNotification(Component aSender, string aName)
	{
		List<Component> lista;
		if (!observadores.TryGetValue(aName, out lista))
		{
			return;
		}
		lista.RemoveAll(observer => observer == null);
		Notification notificacion = new Notification(aSender, aName);
		foreach (Component observer in lista.ToArray())
		{
			observer.SendMessage(aName, notificacion);
		}
	}
}
