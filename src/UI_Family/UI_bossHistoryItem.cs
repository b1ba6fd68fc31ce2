/*
 * Component exposing the m_isKill controller, a head button, a progress bar, a GList of awards and
 * a loader icon, all bound by index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_bossHistoryItem : GComponent
    {
        public Controller m_isKill;
        public GButton m_head;
        public GProgressBar m_hpBar;
        public GList m_awardList;
        public GLoader m_killIcon;
        public const string URL = "ui://afk6ipzjdgsr7h";

        public static UI_bossHistoryItem CreateInstance()
        {
            return (UI_bossHistoryItem)UIPackage.CreateObject("UI_Family", "bossHistoryItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isKill = GetControllerAt(0);
            // Children 0 and 1 are unbound. Children 2 through 5 are consecutive and must keep
            // this order in the layout.
            m_head = (GButton)GetChildAt(2);
            m_hpBar = (GProgressBar)GetChildAt(3);
            m_awardList = (GList)GetChildAt(4);
            m_killIcon = (GLoader)GetChildAt(5);
        }
    }
}
