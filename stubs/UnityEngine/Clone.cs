// Stand-in for Unity's Instantiate: copies a whole object tree, its components' serialized fields
// (public or [SerializeField]), and points references inside the copy at the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Clone
    {
        internal static Object Copy(Object original)
        {
            GameObject root = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(root, null, map);
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(parent == null ? g.name + "(Clone)" : g.name, parent == null) { tag = g.tag, layer = g.layer };
            copy.SetActive(g.activeSelf);
            map[g] = copy;
            map[g.transform] = copy.transform;
            if (parent != null) { copy.transform.parent = parent; }
            copy.transform.localPosition = g.transform.localPosition;
            copy.transform.localRotation = g.transform.localRotation;
            copy.transform.localScale = g.transform.localScale;
            foreach (Component c in g.ml_components.Where(c => !(c is Transform)))
            {
                Component k = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(k);
                map[c] = k;
            }
            foreach (Transform child in g.transform.ml_children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null || t.Namespace == "UnityEngine" && !f.Name.StartsWith("m_"))
                        f.SetValue(to, Value(f.GetValue(from), map));
                }
            }
        }

        static object Value(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case Object o: return map.TryGetValue(o, out Object mapped) ? mapped : o;
                case AnimationCurve curve: return new AnimationCurve(curve.keys);
                case Array a:
                    Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) copy.SetValue(Value(a.GetValue(i), map), i);
                    return copy;
                case IList list when v.GetType().IsGenericType:
                    IList l = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object item in list) l.Add(Value(item, map));
                    return l;
                // Any other class instance comes back as the same reference, so a [Serializable]
                // class field is shared by the original and the copy here. Unity's Instantiate, by
                // contrast, gives the copy its own instance.
                default: return v;
            }
        }
    }
}
