using System.Collections.Generic;

namespace Zero
{
    /// <summary>
    /// Looks up res.json entries by file name.
    /// </summary>
    public class ResVerModel
    {
        private readonly Dictionary<string, ResVerVO.Item> m_items = new Dictionary<string, ResVerVO.Item>();

        public ResVerModel(ResVerVO vo)
        {
            if (vo == null || vo.items == null) return;
            foreach (var item in vo.items)
                m_items[item.name] = item;
        }

        public ResVerVO.Item Get(string name)
        {
            ResVerVO.Item item;
            return m_items.TryGetValue(name, out item) ? item : null;
        }

        /// <summary>
        /// Names of the listed files in the given groups (a group is a path prefix).
        /// </summary>
        public List<string> GetGroups(string[] groups)
        {
            var list = new List<string>();
            foreach (var name in m_items.Keys)
            {
                foreach (var group in groups)
                {
                    if (name.StartsWith(group))
                    {
                        list.Add(name);
                        break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The file's version, or "" when res.json does not list it.
        /// </summary>
        public string GetVer(string name)
        {
            ResVerVO.Item item;
            return m_items.TryGetValue(name, out item) ? item.version : "";
        }
    }
}
