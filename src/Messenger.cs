/*
 * Static facades for zero-, one- and two-argument events register, remove and broadcast handlers
 * under an event-type string, and all storage goes through MessengerInternal. Each broadcast first
 * calls MessengerInternal.OnBroadcasting with the event and mode. It then asks GetInvocationList
 * for handlers of the exact delegate type that matches the overload and calls them in the order
 * the list yields them. The return-value overloads pass each handler's result to returnCall.
 * Overloads without a mode use MessengerInternal.DEFAULT_MODE.
 */
using System;
using System.Linq;

/// <summary>
/// Handles communication across the game by way of broadcasting messages.
/// </summary>
public static class Messenger {
	#region Static
	
	/// <summary>
	/// The handler is stored under the event string as a plain Action, and only the Broadcast
	/// overloads that request Action handlers fetch it.
	/// </summary>
	public static void AddListener(string eventType, Action handler) {
		MessengerInternal.AddListener(eventType, handler);
	}
	/// <summary>
	/// This is found only by the Broadcast&lt;TReturn&gt; overloads, which request
	/// Func&lt;TReturn&gt; for the same event string.
	/// </summary>
	public static void AddListener<TReturn>(string eventType, Func<TReturn> handler) {
		MessengerInternal.AddListener(eventType, handler);
	}
	
	/// <summary>
	/// This mirrors AddListener, so remove a handler with the same event string and delegate type
	/// it was added with.
	/// </summary>
	public static void RemoveListener(string eventType, Action handler) {
		MessengerInternal.RemoveListener(eventType, handler);
	}
	public static void RemoveListener<TReturn>(string eventType, Func<TReturn> handler) {
		MessengerInternal.RemoveListener(eventType, handler);
	}
	
	/// <summary>
	/// This is the same as calling Broadcast(eventType, MessengerInternal.DEFAULT_MODE).
	/// </summary>
	public static void Broadcast(string eventType) {
		Broadcast(eventType, MessengerInternal.DEFAULT_MODE);
	}
	public static void Broadcast<TReturn>(string eventType, Action<TReturn> returnCall) {
		Broadcast<TReturn>(eventType, returnCall, MessengerInternal.DEFAULT_MODE);
	}
	
	/// <summary>
	/// OnBroadcasting runs before the handler list is fetched, so it sees every broadcast even when
	/// no listener is registered.
	/// </summary>
	public static void Broadcast(string eventType, MessengerMode mode) {
		MessengerInternal.OnBroadcasting(eventType, mode);
		foreach (var del in MessengerInternal.GetInvocationList<Action>(eventType)) {
			del();
		}
	}
	public static void Broadcast<TReturn>(string eventType, Action<TReturn> returnCall, MessengerMode mode) {
		MessengerInternal.OnBroadcasting(eventType, mode);
		// Select is lazy, so each handler runs and its result goes to returnCall before the next
		// handler runs. With handlers returning 1 and 2 the order is handler one, returnCall(1),
		// handler two, returnCall(2). A handler that throws stops the later handlers.
		foreach (var result in MessengerInternal.GetInvocationList<Func<TReturn>>(eventType).Select( del => del() )) {
			returnCall(result);
		}
	}

	#endregion
}

/// <summary>
/// Template class handling communication across the game by way of broadcasting messages.
/// </summary>
public static class Messenger<T> {
	#region Static
	
	/// <summary>
	/// This is the one-argument version of the same pattern. Action&lt;T&gt; and Func&lt;T,
	/// TReturn&gt; handlers are requested separately at broadcast time.
	/// </summary>
	public static void AddListener(string eventType, Action<T> handler) {
		MessengerInternal.AddListener(eventType, handler);
	}
	public static void AddListener<TReturn>(string eventType, Func<T, TReturn> handler) {
		MessengerInternal.AddListener(eventType, handler);
	}
	
	public static void RemoveListener(string eventType, Action<T> handler) {
		MessengerInternal.RemoveListener(eventType, handler);
	}
	public static void RemoveListener<TReturn>(string eventType, Func<T, TReturn> handler) {
		MessengerInternal.RemoveListener(eventType, handler);
	}
	
	public static void Broadcast(string eventType, T arg1) {
		Broadcast(eventType, arg1, MessengerInternal.DEFAULT_MODE);
	}
	public static void Broadcast<TReturn>(string eventType, T arg1, Action<TReturn> returnCall) {
		Broadcast<TReturn>(eventType, arg1, returnCall, MessengerInternal.DEFAULT_MODE);
	}
	
	public static void Broadcast(string eventType, T arg1, MessengerMode mode) {
		MessengerInternal.OnBroadcasting(eventType, mode);
		foreach (var del in MessengerInternal.GetInvocationList<Action<T>>(eventType)) {
			// The same arg1 value is passed to every handler in turn.
			del(arg1);
		}
	}
	public static void Broadcast<TReturn>(string eventType, T arg1, Action<TReturn> returnCall, MessengerMode mode) {
		MessengerInternal.OnBroadcasting(eventType, mode);
		// Handler calls and returnCall calls interleave here too, because Select is evaluated as
		// the loop advances.
		foreach (var result in MessengerInternal.GetInvocationList<Func<T, TReturn>>(eventType).Select( del => del(arg1) )) {
			returnCall(result);
		}
	}
	
	#endregion
}

/// <summary>
/// Template class handling communication across the game by way of broadcasting messages.
/// </summary>
public static class Messenger<T, U> {
	#region Static
	
	/// <summary>
	/// This is the two-argument version. Handlers must match Action&lt;T, U&gt; or Func&lt;T, U,
	/// TReturn&gt; exactly to be returned for a broadcast.
	/// </summary>
	public static void AddListener(string eventType, Action<T, U> handler) {
		MessengerInternal.AddListener(eventType, handler);
	}
	public static void AddListener<TReturn>(string eventType, Func<T, U, TReturn> handler) {
		MessengerInternal.AddListener(eventType, handler);
	}
	
	public static void RemoveListener(string eventType, Action<T, U> handler) {
		MessengerInternal.RemoveListener(eventType, handler);
	}
	public static void RemoveListener<TReturn>(string eventType, Func<T, U, TReturn> handler) {
		MessengerInternal.RemoveListener(eventType, handler);
	}
	
	public static void Broadcast(string eventType, T arg1, U arg2) {
		Broadcast(eventType, arg1, arg2, MessengerInternal.DEFAULT_MODE);
	}
	public static void Broadcast<TReturn>(string eventType, T arg1, U arg2, Action<TReturn> returnCall) {
		Broadcast<TReturn>(eventType, arg1, arg2, returnCall, MessengerInternal.DEFAULT_MODE);
	}
	
	public static void Broadcast(string eventType, T arg1, U arg2, MessengerMode mode) {
		MessengerInternal.OnBroadcasting(eventType, mode);
		foreach (var del in MessengerInternal.GetInvocationList<Action<T, U>>(eventType)) {
			del(arg1, arg2);
		}
	}
	public static void Broadcast<TReturn>(string eventType, T arg1, U arg2, Action<TReturn> returnCall, MessengerMode mode) {
		MessengerInternal.OnBroadcasting(eventType, mode);
		// Both arguments go to each handler, and each result reaches returnCall before the next
		// handler is called.
		foreach (var result in MessengerInternal.GetInvocationList<Func<T, U, TReturn>>(eventType).Select( del => del(arg1, arg2) )) {
			returnCall(result);
		}
	}
	
	#endregion
}
