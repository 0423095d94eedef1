/*
 * Holds the sender, name and optional data of a notification. The two-argument constructor leaves
 * data null.
 */
using UnityEngine;

public class Notification
{
	public Component sender;
	public string name;
	public object data;

	public Notification(Component aSender, string aName)
	{
		sender = aSender;
		name = aName;
		data = null;
	}

	public Notification(Component aSender, string aName, object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}

	
}
