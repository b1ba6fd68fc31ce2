// Stands in for FairyGUI's Controller: named pages and the selected one, with onChanged; its page shows or hides the children
// whose display gear names it (GObject.visible), and no other gear is driven.
using System.Collections.Generic;

namespace FairyGUI
{
    public class Controller : EventSender
    {
        public string name;
        public GComponent parent;
        private readonly List<string> m_pageNames = new List<string>();
        private int m_selectedIndex = -1;
        private EventListener m_onChanged;

        public Controller() { }

        public Controller(string name, IEnumerable<string> pageNames)
        {
            this.name = name;
            m_pageNames.AddRange(pageNames);
            if (m_pageNames.Count > 0)
                m_selectedIndex = 0;
        }

        public EventListener onChanged => m_onChanged ?? (m_onChanged = new EventListener(this, "onChanged"));
        public int pageCount => m_pageNames.Count;

        /// <summary>Setting a different index raises onChanged; an index the description lacks is kept too.</summary>
        public int selectedIndex
        {
            get => m_selectedIndex;
            set
            {
                if (m_selectedIndex == value)
                    return;
                m_selectedIndex = value;
                onChanged.Call();
            }
        }

        /// <summary>Changes the index without raising onChanged.</summary>
        public void SetSelectedIndex(int value)
        {
            if (m_selectedIndex == value)
                return;
            m_selectedIndex = value;
        }

        public string selectedPage
        {
            get => GetPageName(m_selectedIndex);
            set
            {
                int i = m_pageNames.IndexOf(value);
                selectedIndex = i == -1 ? 0 : i;
            }
        }

        public string GetPageName(int index)
        {
            return index >= 0 && index < m_pageNames.Count ? m_pageNames[index] : null;
        }

        public bool HasPage(string aName) { return m_pageNames.Contains(aName); }
    }
}
