/*
 * Keeps one signal instance per runtime signal type for each payload type T, and attaches commands
 * by adding each command's Execute as a listener keyed by the command's type; Get, UnBind and All
 * work on that same map.
 */
namespace ElroRia.RiftWorlds.Communication.Manage {
	using System;
	using System.Collections.Generic;
	using Signals;
	using Commands;

	public static class SignalRegistry<T> {
		/// <summary>
		/// Keyed by exact runtime type, so a subclass and its base are separate entries.
		/// </summary>
		private static Dictionary<Type, Signal<T>> signalMap;
		static SignalRegistry() {
			signalMap = new Dictionary<Type, Signal<T>>();
		}

		/// Bind a signal with a type of command
		/// One signal can be binded with multiple commands.
		/// In this phrase, the instance of the Signal and the instance of the Commands are obtained implicitly.
		public static void Bind(Signal<T> signal, params Command<T>[] commands) {
			if (commands.Length == 0) {
				throw new SignalBindingException("Please provide at least one command for the binding");
			}

			Type signalType = signal.GetType();
			Signal<T> binded = signal;
			// A registered type must be this same instance, since Get returns only the stored one.
			if (!signalMap.TryGetValue(signalType, out binded)) {
				Bind(signal);
				binded = signal;
			} else if (binded != signal) {
				throw new SignalBindingException(signal.GetType().Name + " instance is already binded, consider to bind command to an existing Signal by getting one from the registry or bind a new Signal.");
			}

			for (int i = 0; i < commands.Length; i++) {
				binded.AddListener(commands[i].GetType(), new Action<T>(commands[i].Execute));
			}
		}

		public static void Bind(Signal<T> signal) {
			Type signalType = signal.GetType();
			// A later instance of a registered type is ignored without error.
			if (!signalMap.ContainsKey(signalType)) {
				signalMap.Add(signalType, signal);
			}
		}


		public static void UnBind<Z>() {
			Type signalType = typeof(Z);
			Signal<T> signal;
			if (signalMap.TryGetValue(signalType, out signal)) {
				signal.RemoveAllListeners();
				signalMap.Remove(signalType);
			}
		}

		public static void UnBind<Y, Z>() {
			Type signalType = typeof(Y);
			Type commandType = typeof(Z);
			Signal<T> signal;
			if (signalMap.TryGetValue(signalType, out signal)) {
				signal.RemoveListener(commandType);
			}
		}

		public static Z Get<Z>()
			where Z : Signal<T> {
			Signal<T> signal = null;
			// When absent, the as cast yields null unless Z is NullSignal<T> or a base of it.
			if (signalMap.TryGetValue(typeof(Z), out signal)) {
				return signal as Z;
			}
			return new NullSignal<T>() as Z;
		}

		public static Signal<T>[] All() {
			// Returns a copy, so changing the array leaves the map untouched.
			List<Signal<T>> signals = new List<Signal<T>>(signalMap.Count);
			foreach (Signal<T> signal in signalMap.Values) {
				signals.Add(signal);
			}
			return signals.ToArray();
		}
	}
}
