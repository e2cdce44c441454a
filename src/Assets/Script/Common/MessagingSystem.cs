using UnityEngine;
using System;
using System.Collections.Generic;

public class MessagingSystem : SingletonMonoBehaviour<MessagingSystem>
{
	Dictionary<Type, Action<object>> listeners = new Dictionary<Type, Action<object>>();
	List<object> queue = new List<object>();

	public void AttachListener(Type type, Action<object> handler)
	{
		listeners.TryGetValue(type, out var handlers);
		listeners[type] = handlers + handler;
	}

	public void QueueMessage(object message)
	{
		queue.Add(message);
	}

	void Update()
	{
		var messages = queue;
		queue = new List<object>();
		foreach (var message in messages)
		{
			if (listeners.TryGetValue(message.GetType(), out var handlers))
			{
				handlers(message);
			}
		}
	}
}
