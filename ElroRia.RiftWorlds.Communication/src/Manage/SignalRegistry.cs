/*
 * Keeps one signal instance per signal type and attaches commands to it as listeners keyed by each
 * command's type. Signals without data live in this class's own map, while the typed overloads
 * forward to the SignalRegistry of matching arity, which Get also reaches by reflection.
 */
namespace ElroRia.RiftWorlds.Communication.Manage
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using Signals;
	using Commands;

	/// <summary>
	/// The registry of signals without data, with the same rules as SignalRegistry&lt;T&gt;. It
	/// also hands on typed signals to the registry of their arity, so either form reaches the same
	/// instance.
	/// </summary>
	public static class SignalRegistry
	{
		private static Dictionary<Type, Signal> signalMap = new Dictionary<Type, Signal>();

		public static void Bind(Signal signal, params Command[] commands)
		{
			// An empty command list is an error here, though the typed Bind overloads accept one
			// and only register the signal.
			if (commands.Length == 0)
			{
				throw new SignalBindingException("Please provide at least one command for the binding");
			}

			Signal binded;
			if (!signalMap.TryGetValue(signal.GetType(), out binded))
			{
				Bind(signal);
				binded = signal;
			}
			else if (binded != signal)
			{
				// A second instance of a registered type is rejected rather than replacing the
				// first, so commands stay on the instance Get returns.
				throw new SignalBindingException(signal.GetType().Name + " instance is already binded, consider to bind command to an existing Signal by getting one from the registry or bind a new Signal.");
			}

			for (int i = 0; i < commands.Length; i++)
			{
				// Each command's Execute becomes a listener keyed by the command's runtime type.
				binded.AddListener(commands[i].GetType(), new Action(commands[i].Execute));
			}
		}

		public static void Bind(Signal signal)
		{
			// The first instance per type is kept; later ones are ignored.
			if (!signalMap.ContainsKey(signal.GetType()))
			{
				signalMap.Add(signal.GetType(), signal);
			}
		}

		public static void UnBind<Z>()
		{
			Signal signal;
			if (signalMap.TryGetValue(typeof(Z), out signal))
			{
				// The instance's listeners are dropped as well as its registration.
				signal.RemoveAllListeners();
				signalMap.Remove(typeof(Z));
			}
		}

		public static void UnBind<Y, Z>()
		{
			Signal signal;
			if (signalMap.TryGetValue(typeof(Y), out signal))
			{
				// Only the listener keyed by command type Z is removed; Y stays registered, and a
				// missing Y is a no-op.
				signal.RemoveListener(typeof(Z));
			}
		}

		/// <summary>
		/// A signal with data is looked up in the registry of its arity; a miss gives what that
		/// registry gives (null for a concrete signal type).
		/// </summary>
		public static Z Get<Z>() where Z : BaseSignal
		{
			Signal signal;
			if (signalMap.TryGetValue(typeof(Z), out signal))
			{
				return signal as Z;
			}

			// For a class PlayerMoved : Signal<int, string>, the walk stops at Signal<int,
			// string>; two generic arguments give SignalRegistry`2, closed over int and string,
			// and its Get<PlayerMoved> is invoked.
			for (Type type = typeof(Z); type != null; type = type.BaseType)
			{
				if (type.IsGenericType && type.Namespace == typeof(Signal).Namespace && type.Name.StartsWith("Signal`"))
				{
					Type registry = Type.GetType(typeof(SignalRegistry).FullName + "`" + type.GetGenericArguments().Length)
						.MakeGenericType(type.GetGenericArguments());
					return (Z)registry.GetMethod("Get").MakeGenericMethod(typeof(Z)).Invoke(null, null);
				}
			}
			// With no map entry and no generic signal base, the result is a NullSignal when Z can
			// hold one, otherwise null.
			return new NullSignal() as Z;
		}

		public static Z Get<Z, T>() where Z : Signal<T>
		{
			return SignalRegistry<T>.Get<Z>();
		}

		public static Z Get<Z, T, U>() where Z : Signal<T, U>
		{
			return SignalRegistry<T, U>.Get<Z>();
		}

		public static Z Get<Z, T, U, V>() where Z : Signal<T, U, V>
		{
			return SignalRegistry<T, U, V>.Get<Z>();
		}

		public static Z Get<Z, T, U, V, W>() where Z : Signal<T, U, V, W>
		{
			return SignalRegistry<T, U, V, W>.Get<Z>();
		}

		public static void Bind<T>(Signal<T> signal, params Command<T>[] commands)
		{
			// No commands means the signal is only registered.
			if (commands.Length == 0)
			{
				SignalRegistry<T>.Bind(signal);
			}
			else
			{
				SignalRegistry<T>.Bind(signal, commands);
			}
		}

		public static void Bind<T, U>(Signal<T, U> signal, params Command<T, U>[] commands)
		{
			if (commands.Length == 0)
			{
				SignalRegistry<T, U>.Bind(signal);
			}
			else
			{
				SignalRegistry<T, U>.Bind(signal, commands);
			}
		}

		public static void Bind<T, U, V>(Signal<T, U, V> signal, params Command<T, U, V>[] commands)
		{
			if (commands.Length == 0)
			{
				SignalRegistry<T, U, V>.Bind(signal);
			}
			else
			{
				SignalRegistry<T, U, V>.Bind(signal, commands);
			}
		}

		public static void Bind<T, U, V, W>(Signal<T, U, V, W> signal, params Command<T, U, V, W>[] commands)
		{
			if (commands.Length == 0)
			{
				SignalRegistry<T, U, V, W>.Bind(signal);
			}
			else
			{
				SignalRegistry<T, U, V, W>.Bind(signal, commands);
			}
		}
	}
}
