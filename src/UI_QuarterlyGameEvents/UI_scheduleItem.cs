/*
 * Button-based schedule entry exposing m_isWin, m_isShowThird and m_selectBg, taken as controllers
 * 0 to 2, plus a name text at child index 1.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_scheduleItem : GButton
    {
        public Controller m_isWin;
        public Controller m_isShowThird;
        public Controller m_selectBg;
        public GTextField m_name;
        public const string URL = "ui://qfwrcxi9lfwf1m";

        public static UI_scheduleItem CreateInstance()
        {
            return (UI_scheduleItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "scheduleItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isWin = GetControllerAt(0);
            m_isShowThird = GetControllerAt(1);
            m_selectBg = GetControllerAt(2);
            // Child 0 is not bound.
            m_name = (GTextField)GetChildAt(1);
        }
    }
}
