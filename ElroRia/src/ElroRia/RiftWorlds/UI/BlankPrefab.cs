using System;
using System.Reflection;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace ElroRia.RiftWorlds.UI
{
    /// <summary>
    /// Stands in for a prefab this build has no art for (a window, a part of it, a list row): a blank object carrying
    /// the asked component. The component's unset references (public or [SerializeField] fields) are set before its
    /// Awake, as the engine sets a prefab's fields: to the object's own component of that type, else to a blank child
    /// named after the field; arrays are empty. A field of a cell view type holds a prefab of its own and stays unset.
    /// </summary>
    public static class BlankPrefab
    {
        public static Component Create(string name, Type component, Transform parent)
        {
            var gameObject = new GameObject(name, typeof(RectTransform));
            gameObject.transform.SetParent(parent, false);
            return Add(gameObject, component);
        }

        public static Component Add(GameObject gameObject, Type type)
        {
            bool active = gameObject.activeSelf;
            gameObject.SetActive(false);
            Component component = typeof(Transform).IsAssignableFrom(type) ? gameObject.transform : gameObject.AddComponent(type);
            for (Type declaring = type; declaring != typeof(MonoBehaviour) && declaring != null; declaring = declaring.BaseType)
            {
                foreach (FieldInfo field in declaring.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && field.GetValue(component) == null)
                    {
                        field.SetValue(component, Part(gameObject, field.Name, field.FieldType));
                    }
                }
            }
            gameObject.SetActive(active);
            return component;
        }

        private static object Part(GameObject owner, string name, Type type)
        {
            if (type.IsArray)
            {
                return typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()) ? Array.CreateInstance(type.GetElementType(), 0) : null;
            }
            if (type == typeof(GameObject))
            {
                return Create(name, typeof(Transform), owner.transform).gameObject;
            }
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || typeof(EnhancedScrollerCellView).IsAssignableFrom(type))
            {
                return null;
            }
            return owner.GetComponent(type) ?? Create(name, type, owner.transform);
        }
    }
}
