using System;
using System.Collections.Generic;
using BrinoVex;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Makes AViews: instantiates the prefab and binds the view class to the copy. Register
    /// records which prefab (bundle and name) each view class is made from.
    /// </summary>
    public static class ViewFactory
    {
        private static readonly Dictionary<Type, KeyValuePair<string, string>> s_prefabs = new Dictionary<Type, KeyValuePair<string, string>>();

        public static void Register(string abName, string viewName, Type type)
        {
            s_prefabs[type] = new KeyValuePair<string, string>(abName, viewName);
        }

        public static T Create<T>(GameObject prefab, Transform parent = null, object data = null) where T : AView
        {
            return (T)Create(typeof(T), prefab, parent, data);
        }

        /// <summary>
        /// Makes a registered view from its own prefab.
        /// </summary>
        public static AView Create(Type type, Transform parent, object data)
        {
            KeyValuePair<string, string> prefab;
            if (!s_prefabs.TryGetValue(type, out prefab))
            {
                Debug.LogError("ViewFactory: no prefab registered for " + type.FullName);
                return null;
            }
            var go = ResMgr.Ins.Load<GameObject>(prefab.Key, prefab.Value + ".prefab");
            return Create(type, go, parent, data);
        }

        public static AView Create(Type type, GameObject prefab, Transform parent, object data)
        {
            var go = UnityEngine.Object.Instantiate(prefab, parent);
            go.name = prefab.name;
            var view = (AView)Activator.CreateInstance(type, true);
            view.SetGameObject(go, data);
            return view;
        }
    }
}
