using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Whether a broadcast needs at least one listener for its event.
/// </summary>
public enum MessengerMode {
	DONT_REQUIRE_LISTENER,
	REQUIRE_LISTENER,
}

/// <summary>
/// Thrown when a broadcast that requires a listener finds none.
/// </summary>
public class BroadcastException : Exception {
	public BroadcastException(string msg) : base(msg) {
	}
}

/// <summary>
/// The listener table behind Messenger, Messenger&lt;T&gt; and Messenger&lt;T, U&gt;. Each event name
/// keeps its handlers in the order they were added, whatever their delegate shape.
/// </summary>
static internal class MessengerInternal {
	static readonly Dictionary<string, List<Delegate>> eventTable = new Dictionary<string, List<Delegate>>();
	static public readonly MessengerMode DEFAULT_MODE = MessengerMode.REQUIRE_LISTENER;

	static public void AddListener(string eventType, Delegate handler) {
		if (!eventTable.ContainsKey(eventType)) {
			eventTable.Add(eventType, new List<Delegate>());
		}
		eventTable[eventType].Add(handler);
	}

	/// <summary>
	/// Removes one registration of the handler; the event is dropped once it has none.
	/// </summary>
	static public void RemoveListener(string eventType, Delegate handler) {
		List<Delegate> handlers;
		if (eventTable.TryGetValue(eventType, out handlers)) {
			handlers.Remove(handler);
			if (handlers.Count == 0) {
				eventTable.Remove(eventType);
			}
		}
	}

	/// <summary>
	/// The event's handlers of delegate type T, in the order they were added; empty, never null.
	/// </summary>
	static public T[] GetInvocationList<T>(string eventType) {
		List<Delegate> handlers;
		if (!eventTable.TryGetValue(eventType, out handlers)) {
			return new T[0];
		}
		return handlers.OfType<T>().ToArray();
	}

	static public void OnBroadcasting(string eventType, MessengerMode mode) {
		if (mode == MessengerMode.REQUIRE_LISTENER && !eventTable.ContainsKey(eventType)) {
			throw new BroadcastException(string.Format("Broadcasting message {0} but no listener found.", eventType));
		}
	}
}
