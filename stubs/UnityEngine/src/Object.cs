// Stand-in for the Unity engine's Object (not the engine): only what this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;

        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        /// <summary>
        /// A destroyed object counts as false, like in the engine; == null stays a plain reference check.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Destroys at the end of the frame in which t seconds have passed (t = 0: the current frame).
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj != null)
            {
                EngineLoop.ScheduleDestroy(obj, Time.time + t);
            }
        }

        /// <summary>
        /// Clones a GameObject (or the GameObject of a component) with its children and components. References
        /// between objects inside the cloned hierarchy are pointed at the copies.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneHierarchy(null, map);
            foreach (Object cloned in map.Values)
            {
                if (cloned is Component && !(cloned is Transform))
                {
                    RemapFields(cloned, map);
                }
            }
            copy.name = source.name + "(Clone)";
            copy.AwakeHierarchy();
            return (T)map[original];
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject gameObject in EngineLoop.Objects())
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (gameObject is T)
                {
                    return (T)(Object)gameObject;
                }
                T component = gameObject.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }
            return null;
        }

        internal Object CloneShallow()
        {
            Object copy = (Object)MemberwiseClone();
            copy.destroyed = false;
            return copy;
        }

        private static void RemapFields(Object cloned, Dictionary<Object, Object> map)
        {
            for (Type type = cloned.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component) && type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(cloned);
                    Object reference = value as Object;
                    Object mapped;
                    if (reference != null && map.TryGetValue(reference, out mapped))
                    {
                        field.SetValue(cloned, mapped);
                    }
                    else if (value is Object[] && field.FieldType.IsArray)
                    {
                        var array = (Array)((Array)value).Clone();
                        for (int i = 0; i < array.Length; i++)
                        {
                            Object item = array.GetValue(i) as Object;
                            if (item != null && map.TryGetValue(item, out mapped))
                            {
                                array.SetValue(mapped, i);
                            }
                        }
                        field.SetValue(cloned, array);
                    }
                }
            }
        }
    }
}
