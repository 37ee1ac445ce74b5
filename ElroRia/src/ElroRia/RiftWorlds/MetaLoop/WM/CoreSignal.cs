/*
 * Static shortcuts that dispatch a signal by type with zero to three payload values. Each overload
 * picks the SignalRegistry matching its arity, looks up signal S there and dispatches the given
 * data. The generic constraint ties S to the payload types, so arguments of the wrong types fail
 * to compile.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.MetaLoop.WM {
    public class CoreSignal<S> where S : Signal {
        public CoreSignal() {
        }

        public static void Dispatch() {
            SignalRegistry.Get<S>().Dispatch();
        }
    }

    public class CoreSignal<S, T> where S : Signal<T> {
        public CoreSignal() {
        }

        public static void Dispatch(T data1) {
            SignalRegistry<T>.Get<S>().Dispatch(data1);
        }
    }

    public class CoreSignal<S, T, U> where S : Signal<T, U> {
        public CoreSignal() {
        }

        public static void Dispatch(T data1, U data2) {
            SignalRegistry<T, U>.Get<S>().Dispatch(data1, data2);
        }
    }

    public class CoreSignal<S, T, U, V> where S : Signal<T, U, V> {
        public CoreSignal() {
        }

        public static void Dispatch(T data1, U data2, V data3) {
            SignalRegistry<T, U, V>.Get<S>().Dispatch(data1, data2, data3);
        }
    }
}
