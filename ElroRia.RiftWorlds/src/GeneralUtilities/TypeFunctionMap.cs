/*
 * Dispatches a call to a function chosen by the runtime type of its first argument, with a
 * fallback default. Map and SetDefault wrap typed delegates into ones that take object. Call looks
 * up entity.GetType() and falls back to the default when no mapping exists. The P1 form passes one
 * extra argument through.
 */
using System;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public class TypeFunctionMapP0<TResult>
    {
        private Func<object, TResult> defaultFunc;
        private Dictionary<Type, Func<object, TResult>> functionMap;

        public TypeFunctionMapP0()
        {
            this.defaultFunc = null;
            this.functionMap = new Dictionary<Type, Func<object, TResult>>();
        }

        /// <summary>
        /// Both type arguments have to be written out, since U can't be inferred from the delegate.
        /// </summary>
        public void SetDefault<T, U>(Func<T, TResult> functionDelegate)
        {
            this.defaultFunc = delegate (object entity)
            {
                return functionDelegate((T)entity);
            };
        }

        public void Map<T>(Func<T, TResult> functionDelegate)
        {
            // Keys by exact type, so a subclass of T isn't matched and goes to the default;
            // mapping the same T twice throws ArgumentException.
            this.functionMap.Add(typeof(T), delegate (object entity)
            {
                return functionDelegate((T)entity);
            });
        }

        public TResult Call<T>(T entity)
        {
            // Without a default, the call logs an error and returns default(TResult) even when a
            // mapping for the type exists.
            if (this.defaultFunc == null)
            {
                Logging.Log.Error(Logging.LogCategory.Communication, 1, "There is no default mapping set up! Fix this by using SetDefault() !");
                return default(TResult);
            }

            Func<object, TResult> tFunction = null;
            // A null entity throws NullReferenceException at GetType.
            if (!this.functionMap.TryGetValue(entity.GetType(), out tFunction))
            {
                return this.defaultFunc(entity);
            }
            else
            {
                return tFunction(entity);
            }
        }
    }

    public class TypeFunctionMapP1<TResult>
    {
        private Func<object, object, TResult> defaultFunc;
        private Dictionary<Type, Func<object, object, TResult>> functionMap;

        public TypeFunctionMapP1()
        {
            this.defaultFunc = null;
            this.functionMap = new Dictionary<Type, Func<object, object, TResult>>();
        }

        public void SetDefault<T, U>(Func<T, U, TResult> functionDelegate)
        {
            this.defaultFunc = delegate (object entity, object param)
            {
                return functionDelegate((T)entity, (U)param);
            };
        }

        public void Map<T, U>(Func<T, U, TResult> functionDelegate)
        {
            // Only T forms the key and U serves the cast, so Map<Foo, int> and Map<Foo, long>
            // collide.
            this.functionMap.Add(typeof(T), delegate (object entity, object param)
            {
                // param arrives boxed, and unboxing needs the exact type: with U as int, passing
                // 3L throws InvalidCastException.
                return functionDelegate((T)entity, (U)param);
            });
        }

        public TResult Call<T, U>(T entity, U param)
        {
            if (this.defaultFunc == null)
            {
                Logging.Log.Error(Logging.LogCategory.Communication, 1, "There is no default mapping set up! Fix this by using SetDefault() !");
                return default(TResult);
            }

            Func<object, object, TResult> tFunction = null;
            if (!this.functionMap.TryGetValue(entity.GetType(), out tFunction))
            {
                return this.defaultFunc(entity, param);
            }
            else
            {
                return tFunction(entity, param);
            }
        }
    }
}
