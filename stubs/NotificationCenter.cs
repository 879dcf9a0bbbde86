// Stand-in for the NotificationCenter script: observers register under a message name, and a post
// sends that message to each live observer, so its method of that name runs.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter
{
	internal static NotificationCenter defaultCenter;
	Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null) defaultCenter = new NotificationCenter();
		return defaultCenter;
	}

	public void AddObserver(Component observer, string name)
	{
		if (!observers.ContainsKey(name)) observers[name] = new List<Component>();
		if (!observers[name].Contains(observer)) observers[name].Add(observer);
	}

	public void PostNotification(Component sender, string name)
	{
		List<Component> list;
		if (!observers.TryGetValue(name, out list)) return;
		foreach (Component observer in list.ToArray()) if (observer) observer.SendMessage(name);
	}
}
