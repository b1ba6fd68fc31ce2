/*
 * Window binding for one controller, two text fields, a GList and two buttons, each captured by
 * child index after base.ConstructFromXML has created them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_SpectatorsWindow : GComponent
    {
        public Controller m_isShow;
        public GTextField m_titleName;
        public GTextField m_playerNum;
        public GList m_playerList;
        public GButton m_Conversion_Button;
        public GButton m_openWindowButton;
        public const string URL = "ui://afk6ipzjfwr62y";

        public static UI_SpectatorsWindow CreateInstance()
        {
            return (UI_SpectatorsWindow)UIPackage.CreateObject("UI_Family", "SpectatorsWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isShow = GetControllerAt(0);
            // Children 0–2, 4, 6 and 9 have no field. A type mismatch at any bound index throws
            // InvalidCastException during construction.
            m_titleName = (GTextField)GetChildAt(3);
            m_playerNum = (GTextField)GetChildAt(5);
            m_playerList = (GList)GetChildAt(7);
            m_Conversion_Button = (GButton)GetChildAt(8);
            m_openWindowButton = (GButton)GetChildAt(10);
        }
    }
}
