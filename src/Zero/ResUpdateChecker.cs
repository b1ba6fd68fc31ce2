using System;
using System.Collections.Generic;

namespace Zero
{
    /// <summary>
    /// Finds the resources of some groups whose net version differs from the local one.
    /// </summary>
    public class ResUpdateChecker
    {
        private readonly bool m_checkLocal;
        private readonly bool m_checkNet;

        /// <param name="checkLocal">Compare with the local res.json.</param>
        /// <param name="checkNet">Compare with the net res.json (Runtime.netResVer).</param>
        public ResUpdateChecker(bool checkLocal, bool checkNet)
        {
            m_checkLocal = checkLocal;
            m_checkNet = checkNet;
        }

        public void Start(string[] groups, Action<List<string>> onComplete, Action<string> onError)
        {
            var netVer = Runtime.Ins.netResVer;
            if (!m_checkNet || netVer == null || groups == null)
            {
                onComplete?.Invoke(new List<string>());
                return;
            }
            var localVer = m_checkLocal ? Runtime.Ins.localResVer : null;
            var list = new List<string>();
            foreach (var name in netVer.GetGroups(groups))
            {
                if (localVer == null || localVer.GetVer(name) != netVer.GetVer(name))
                    list.Add(name);
            }
            onComplete?.Invoke(list);
        }
    }
}
