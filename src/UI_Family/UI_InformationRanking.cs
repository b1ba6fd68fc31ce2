/*
 * Row-style button exposing six text fields and two controllers, each bound by index after base
 * construction so that callers can fill the row through named fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_InformationRanking : GButton
    {
        public Controller m_isState;
        public Controller m_isPost;
        public GTextField m_name;
        public GTextField m_level;
        public GTextField m_post;
        public GTextField m_contribution;
        public GTextField m_state;
        public GTextField m_lastlogin;
        public const string URL = "ui://afk6ipzjohiq18";

        public static UI_InformationRanking CreateInstance()
        {
            return (UI_InformationRanking)UIPackage.CreateObject("UI_Family", "InformationRanking");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller binding starts at index 1, and controller 0 gets no field here. These two
            // indices must be kept in step if controllers are reordered in the layout.
            m_isState = GetControllerAt(1);
            m_isPost = GetControllerAt(2);
            // The text fields occupy the consecutive children 1 through 6, and child 0 is unbound.
            m_name = (GTextField)GetChildAt(1);
            m_level = (GTextField)GetChildAt(2);
            m_post = (GTextField)GetChildAt(3);
            m_contribution = (GTextField)GetChildAt(4);
            m_state = (GTextField)GetChildAt(5);
            m_lastlogin = (GTextField)GetChildAt(6);
        }
    }
}
