/*
 * Null-tolerant invoke helpers and bulk clear helpers for the GenericAction delegate family. Each
 * Fire overload takes the delegate as an extension receiver, returns at once when it is null
 * (nothing attached), and otherwise calls it with the given arguments. RemoveAllListeners takes
 * the delegate variable by reference, so every handler on it is dropped in one step.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Helpers
{
	public static class GenericEventHandlerHelper
	{
		/// <summary>
		/// Because this is an extension method, it can be called on a null delegate without
		/// throwing; the null check turns that case into a no-op.
		/// </summary>
		public static void Fire(this GenericAction del)
		{
			if (del == null)
			{
				return;
			}

			del.Invoke();
		}

		public static void Fire<T>(this GenericAction<T> del, T t)
		{
			if (del == null)
			{
				return;
			}

			del.Invoke(t);
		}

		public static void Fire<T, U>(this GenericAction<T, U> del, T t, U u)
		{
			if (del == null)
			{
				return;
			}

			del.Invoke(t, u);
		}

		public static void Fire<T, U, V>(this GenericAction<T, U, V> del, T t, U u, V v)
		{
			if (del == null)
			{
				return;
			}

			del.Invoke(t, u, v);
		}

		public static void Fire<T, U, V, W>(this GenericAction<T, U, V, W> del, T t, U u, V v, W w)
		{
			if (del == null)
			{
				return;
			}

			del.Invoke(t, u, v, w);
		}

		public static void Fire<T, U, V, W, X>(this GenericAction<T, U, V, W, X> del, T t, U u, V v, W w, X x)
		{
			if (del == null)
			{
				return;
			}

			del.Invoke(t, u, v, w, x);
		}

		public static void Fire<T, U, V, W, X, Y>(this GenericAction<T, U, V, W, X, Y> del, T t, U u, V v, W w, X x, Y y)
		{
			if (del == null)
			{
				return;
			}

			del.Invoke(t, u, v, w, x, y);
		}

		public static void Fire<T, U, V, W, X, Y, Z>(this GenericAction<T, U, V, W, X, Y, Z> del, T t, U u, V v, W w, X x, Y y, Z z)
		{
			if (del == null)
			{
				return;
			}

			del.Invoke(t, u, v, w, x, y, z);
		}

		// Not possible to unsubscribe everything in a neat way: http://msdn.microsoft.com/en-us/library/aa645136(v=vs.71).aspx
		// Solution: But we are not unsubscribing, but setting the action to null. Not cool, but necessary because of Action limitations.
		public static void RemoveAllListeners(ref GenericAction genericActionToUnsubscribe)
		{
			// The assignment reaches the caller's own variable, so a later Fire on it simply
			// returns without calling anything.
			genericActionToUnsubscribe = null;
		}

		public static void RemoveAllListeners<T>(ref GenericAction<T> genericActionToUnsubscribe)
		{
			genericActionToUnsubscribe = null;
		}

		public static void RemoveAllListeners<T, U>(ref GenericAction<T, U> genericActionToUnsubscribe)
		{
			genericActionToUnsubscribe = null;
		}

		public static void RemoveAllListeners<T, U, V>(ref GenericAction<T, U, V> genericActionToUnsubscribe)
		{
			genericActionToUnsubscribe = null;
		}
	}
}
