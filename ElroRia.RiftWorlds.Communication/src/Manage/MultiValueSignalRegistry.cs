/*
 * Keeps one signal instance per runtime signal type, with one registry class each for signals of
 * two, three and four type arguments. Each closed generic form, such as SignalRegistry<int,
 * string>, has its own static dictionary, so signals bound under one set of type arguments are not
 * visible under another. Bind attaches commands as type-keyed listeners, Get looks a signal up by
 * its exact type, UnBind clears and drops it, and All returns a snapshot of every bound signal.
 */
using System;
using System.Collections.Generic;

using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.Communication.Manage
{
	public static class SignalRegistry<T, U>
	{
	    /// <summary>
	    /// Keyed by the signal's runtime type, not its declared type, so a subclass instance is
	    /// stored and found only under that subclass.
	    /// </summary>
	    private static Dictionary<Type, Signal<T, U>> signalMap;

	    static SignalRegistry()
	    {
			signalMap = new Dictionary<Type, Signal<T, U>>();
	    }

		public static void Bind(Signal<T, U> signal, params Command<T, U>[] commands)
	    {
	        if (commands.Length == 0)
	            throw new SignalBindingException("Please provide at least one command for the binding");

	        var signalType = signal.GetType();
	        var currentSignal = signal;

	        // TryGetValue overwrites currentSignal and sets it to null on a miss, which is why it
	        // is set back to signal after registering.
	        if (!signalMap.TryGetValue(signalType, out currentSignal))
	        {
	            Bind(signal);
	            currentSignal = signal;
	        }
	        else if (currentSignal != signal)
	        {
	            // A second instance of an already registered type is refused; commands must be
	            // bound to the instance returned by Get.
	            throw new SignalBindingException(signal.GetType().Name + " instance is already binded, consider to bind command to an existing Signal by getting one from the registry or bind a new Signal.");
	        }

	        for (var i = 0; i < commands.Length; i++)
	        {
	            // Listeners are keyed by the command's runtime type, and Signal.AddListener skips
	            // a type already present, so binding the same command class twice, in one call or
	            // across calls, adds it only once.
	            currentSignal.AddListener(commands[i].GetType(), commands[i].Execute);
	        }
	    }

		public static void Bind(Signal<T, U> signal)
	    {
	        var signalType = signal.GetType();

	        // A second instance of a registered type is ignored without error, and the first one
	        // stays bound.
	        if(!signalMap.ContainsKey(signalType))
	            signalMap.Add(signalType, signal);
	    }

	    public static void UnBind<Z>()
	    {
	        // Lookup uses typeof(Z), so Z must be the exact runtime type used at binding; a base
	        // type finds nothing and the call does nothing.
	        var signalType = typeof (Z);

			Signal<T, U> existingSignal;

	        if (signalMap.TryGetValue(signalType, out existingSignal))
	        {
	            // RemoveAllListeners only sets a flag, so the listeners are dropped at that
	            // signal's next dispatch or add, which matters to anyone still holding the
	            // instance.
	            existingSignal.RemoveAllListeners();
	            signalMap.Remove(signalType);
	        }
	    }

	    public static Z Get<Z>() where Z : Signal<T, U>
	    {
	        var signalType = typeof (Z);

			Signal<T, U> signal = null;

			if (signalMap.TryGetValue(signalType, out signal))
				return signal as Z;

			// The as conversion gives null whenever the fallback object is not a Z, so callers
			// asking for an unregistered subclass receive null.
			return new NullSignal<T, U>() as Z;
	    }

		public static Signal<T, U>[] All()
	    {
			// Copies the values into a new array, so callers can bind or unbind while walking the
			// result; order follows dictionary enumeration.
			List<Signal<T, U>> signalList = new List<Signal<T, U>>(signalMap.Count);

			foreach(var signal in signalMap.Values)
			{
				signalList.Add(signal);
			}

			return signalList.ToArray();
	    }
	}

	/// <summary>
	/// Same rules as the two-argument registry, for signals with three type arguments.
	/// </summary>
	public static class SignalRegistry<T, U, V>
	{
	    static Dictionary<Type, Signal<T, U, V>> signalMap;

	    static SignalRegistry()
	    {
			signalMap = new Dictionary<Type, Signal<T, U, V>>();
	    }

		public static void Bind(Signal<T, U, V> signal, params Command<T, U, V>[] commands)
		{
			if (commands.Length == 0)
				throw new SignalBindingException("Please provide at least one command for the binding");

			var signalType = signal.GetType();
			var currentSignal = signal;

			if (!signalMap.TryGetValue(signalType, out currentSignal))
            {
				Bind(signal);
                currentSignal = signal;
            }
			else if(currentSignal != signal)
            {
				throw new SignalBindingException(signal.GetType().Name + " instance is already binded, consider to bind command to an existing Signal by getting one from the registry or bind a new Signal.");
            }

			for (var i = 0; i < commands.Length; i++)
			{
				currentSignal.AddListener(commands[i].GetType(), commands[i].Execute);
			}
		}

		public static void Bind(Signal<T, U, V> signal)
	    {
	        var signalType = signal.GetType();

	        if(!signalMap.ContainsKey(signalType))
	            signalMap.Add(signalType, signal);
	    }

	    public static void UnBind<Z>()
	    {
	        var signalType = typeof (Z);

			Signal<T, U, V> existingSignal;

			if (signalMap.TryGetValue(signalType, out existingSignal))
	        {
	            existingSignal.RemoveAllListeners();
	            signalMap.Remove(signalType);
	        }
	    }

	    public static Z Get<Z>() where Z : Signal<T, U, V>
	    {
	        var signalType = typeof (Z);

			Signal<T, U, V> signal = null;

			if (signalMap.TryGetValue(signalType, out signal))
				return signal as Z;

			return new NullSignal<T, U, V>() as Z;
	    }


		public static Signal<T, U, V>[] All()
	    {
			List<Signal<T, U, V>> signalList = new List<Signal<T, U, V>>(signalMap.Count);

			foreach(var signal in signalMap.Values)
			{
				signalList.Add(signal);
			}

			return signalList.ToArray();
	    }
	}

	/// <summary>
	/// Same storage and lookup rules as the two-argument registry, for four type arguments.
	/// </summary>
	public static class SignalRegistry<T, U, V, W>
	{
	    static Dictionary<Type, Signal<T, U, V, W>> signalMap;

	    static SignalRegistry()
	    {
			signalMap = new Dictionary<Type, Signal<T, U, V, W>>();
	    }

		public static void Bind(Signal<T, U, V, W> signal, params Command<T, U, V, W>[] commands)
	    {
	        if (commands.Length == 0)
	            throw new SignalBindingException("Please provide at least one command for the binding");

	        var signalType = signal.GetType();
	        var currentSignal = signal;

	        // Unlike the two- and three-argument forms, a different instance of a registered type
	        // is not refused here: TryGetValue yields the stored instance and the commands are
	        // attached to it, not to the argument.
	        if (!signalMap.TryGetValue(signalType, out currentSignal))
	        {
	            Bind(signal);
	            currentSignal = signal;
	        }

	        for (var i = 0; i < commands.Length; i++)
	        {
	            currentSignal.AddListener(commands[i].GetType(), commands[i].Execute);
	        }
	    }

		public static void Bind(Signal<T, U, V, W> signal)
	    {
	        var signalType = signal.GetType();

	        if(!signalMap.ContainsKey(signalType))
	            signalMap.Add(signalType, signal);
	    }

	    public static void UnBind<Z>()
	    {
	        var signalType = typeof (Z);

			Signal<T, U, V, W> existingSignal;

			if (signalMap.TryGetValue(signalType, out existingSignal))
	        {
	            existingSignal.RemoveAllListeners();
	            signalMap.Remove(signalType);
	        }
	    }

		public static Z Get<Z>() where Z : Signal<T, U, V, W>
	    {
	        var signalType = typeof (Z);

			Signal<T, U, V, W> signal = null;

			if (signalMap.TryGetValue(signalType, out signal))
				return signal as Z;

			return new NullSignal<T, U, V, W>() as Z;
	    }

		public static Signal<T, U, V, W>[] All()
	    {
			List<Signal<T, U, V, W>> signalList = new List<Signal<T, U, V, W>>(signalMap.Count);

			foreach(var signal in signalMap.Values)
			{
				signalList.Add(signal);
			}

			return signalList.ToArray();
	    }
	}

}
