/*
 * Checks that generated FairyGUI component classes, once the assets root is set and all binders
 * are registered, can be created and have every public "m_" field filled with an object of its
 * declared type. One test builds the shop window after loading its package and its dependency. The
 * other reflects over every binder-registered UI_ type and collects all failures before asserting
 * once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BrinoVex;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class UiTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this setup runs before every test.
        /// </summary>
        public UiTests()
        {
            EngineLoop.AssetsRoot = Repo.Assets;
            FGUIBindHelper.BindAll();
        }

        private static void AssertBound(GComponent ui, Type type)
        {
            Assert.IsType(type, ui);
            // Only public instance fields named with the m_ prefix are checked, and a null or
            // wrongly typed value fails with the type and field name.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.Name.StartsWith("m_")))
            {
                object v = f.GetValue(ui);
                Assert.True(v != null && f.FieldType.IsInstanceOfType(v), type.FullName + "." + f.Name + " is not bound");
            }
        }

        [Fact]
        public void ShopWindowIsBuiltFromItsPackageWithItsFields()
        {
            // As WindowManager opens a window: its package and the ones it depends on first.
            Singleton<UILoadAgent>.Instance.AddPackage("UI_Shop", new List<string> { "UI_Public" });

            UI_Shop.UI_ShopWindow window = UI_Shop.UI_ShopWindow.CreateInstance();

            AssertBound(window, typeof(UI_Shop.UI_ShopWindow));
            Assert.IsType<UI_Shop.UI_Counter>(window.m_counter);
            Assert.NotNull(window.m_counter.m_addBtn);
            Assert.Same(window.m_pageCtrl, window.GetController("pageCtrl"));
        }

        [Fact]
        public void EveryBoundComponentIsCreatedWithItsFields()
        {
            // The packages whose binders FGUIBindHelper.BindAll calls.
            string binds = File.ReadAllText(Path.Combine(Repo.Root, "src", "FGUIBindHelper.cs"));
            Type[] types = typeof(FGUIBindHelper).Assembly.GetTypes()
                .Where(t => t.Name.StartsWith("UI_") && typeof(GComponent).IsAssignableFrom(t) && t.GetMethod("CreateInstance", Type.EmptyTypes) != null)
                .Where(t => t.Namespace == null || binds.Contains(t.Namespace + "." + t.Namespace + "Binder.BindAll"))
                .ToArray();
            // The check fails when 1000 or fewer types are found, so a broken lookup cannot pass
            // with almost nothing checked.
            Assert.True(types.Length > 1000);
            var failed = new List<string>();
            foreach (Type t in types)
            {
                // Invoke wraps exceptions from CreateInstance in TargetInvocationException, so the
                // inner message is recorded when there is one.
                try { AssertBound((GComponent)t.GetMethod("CreateInstance", Type.EmptyTypes).Invoke(null, null), t); }
                catch (Exception e) { failed.Add(t.FullName + ": " + (e.InnerException ?? e).Message); }
            }
            Assert.True(failed.Count == 0, string.Join("\n", failed));
        }
    }
}
