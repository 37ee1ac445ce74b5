/*
 * Void delegate types taking zero to seven arguments, overloaded by generic arity so one name
 * covers every count, like System.Action.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Helpers
{
    public delegate void GenericAction();
    public delegate void GenericAction<T>(T t);
    public delegate void GenericAction<T, U>(T t, U u);
    public delegate void GenericAction<T, U, V>(T t, U u, V v);
    public delegate void GenericAction<T, U, V, W>(T t, U u, V v, W w);
    public delegate void GenericAction<T, U, V, W, X>(T t, U u, V v, W w, X x);
    public delegate void GenericAction<T, U, V, W, X, Y>(T t, U u, V v, W w, X x, Y y);
    /// <summary>
    /// Seven type parameters is the upper limit here.
    /// </summary>
    public delegate void GenericAction<T, U, V, W, X, Y, Z>(T t, U u, V v, W w, X x, Y y, Z z);
}
