/*
 * Counts the users of each FairyGUI package, so a package shared by several windows is added once
 * and removed only when its last user lets go. AddPackage takes the dependencies before the
 * package itself and calls onComplete at once; RemovePackage lets go of the package, then its
 * dependencies. Each AddPackage should be matched by a RemovePackage with the same depends list.
 */
using System;
using System.Collections.Generic;
using FairyGUI;

namespace BrinoVex
{
    /// <summary>
    /// Loads FairyGUI packages (with their dependencies) and counts their users; a package is
    /// removed when no window uses it any more.
    /// </summary>
    public class UILoadAgent : Singleton<UILoadAgent>
    {
        private readonly Dictionary<string, int> m_refCounts = new Dictionary<string, int>();

        public void AddPackage(string package, List<string> depends = null, Action onComplete = null)
        {
            if (depends != null)
            {
                for (int i = 0; i < depends.Count; i++)
                    Load(depends[i]);
            }
            Load(package);
            // Runs even when a load failed, since Load logs the exception and goes on.
            onComplete?.Invoke();
        }

        public void RemovePackage(string package, List<string> depends = null)
        {
            Unload(package);
            if (depends != null)
            {
                for (int i = 0; i < depends.Count; i++)
                    Unload(depends[i]);
            }
        }

        private void Load(string package)
        {
            if (string.IsNullOrEmpty(package)) return;
            int count;
            // A missing key leaves count at 0, so the first Load stores 1.
            m_refCounts.TryGetValue(package, out count);
            m_refCounts[package] = count + 1;
            // The count rises before this check, so a package that is already loaded still gains a
            // user.
            if (UIPackage.GetByName(package) != null) return;
            try
            {
                UIPackage.AddPackage(package);
            }
            catch (Exception e)
            {
                // A package that fails to load is logged, as a failed bundle load would be.
                UnityEngine.Debug.LogError("UILoadAgent: " + e.Message);
            }
        }

        private void Unload(string package)
        {
            int count;
            // An empty or unknown name is ignored, so an extra Unload can't push a count below
            // zero.
            if (string.IsNullOrEmpty(package) || !m_refCounts.TryGetValue(package, out count)) return;
            // For example, with two windows on one package the count is 2: the first Unload leaves
            // 1, and the second removes the package.
            if (count > 1)
            {
                m_refCounts[package] = count - 1;
                return;
            }
            m_refCounts.Remove(package);
            if (UIPackage.GetByName(package) != null)
                UIPackage.RemovePackage(package);
        }
    }
}
