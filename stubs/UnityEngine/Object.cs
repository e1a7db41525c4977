// Stand-in for the Unity engine: not the engine itself, only what the game's scripts call, so that
// they run for real on .NET. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object: a name, Instantiate, Destroy (taking effect at the end of the
    /// frame) and DontDestroyOnLoad.
    /// </summary>
    public class Object
    {
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                Engine.QueueDestroy(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // There is one scene only, so every object already lives for the whole run.
        }

        /// <summary>
        /// Clones a GameObject with its components and children. Fields of the copied components
        /// that point into the copied tree are pointed at the copies, as the engine does.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                throw new ArgumentException("Only GameObjects and components can be instantiated");
            }
            var map = new Dictionary<object, object>();
            GameObject copy = CloneTree(source, null, map);
            foreach (var pair in map)
            {
                if (pair.Value is Component component && !(component is Transform))
                {
                    RemapFields(component, map);
                }
            }
            Engine.ObjectInstantiated(copy);
            if (original is GameObject)
            {
                return copy as T;
            }
            return (T)map[original];
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (source.transform is RectTransform sourceRect)
            {
                copy.ReplaceTransform(new RectTransform { rect = sourceRect.rect });
            }
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localRotation = source.transform.localRotation;
            copy.SetActiveSilently(source.activeSelf);
            if (parent != null)
            {
                copy.transform.SetParent(parent, false);
            }
            foreach (Component component in source.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                Component clone = component.CloneComponent();
                map[component] = clone;
                copy.AttachComponent(clone);
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                CloneTree(source.transform.GetChild(i).gameObject, copy.transform, map);
            }
            return copy;
        }

        private static void RemapFields(Component component, Dictionary<object, object> map)
        {
            for (Type type = component.GetType(); type != null && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(component);
                    if (value != null && map.TryGetValue(value, out object mapped))
                    {
                        field.SetValue(component, mapped);
                    }
                }
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// AddComponent adds the named components first when they are missing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }
}
