/*
 * GProgressBar subclass that adds a controller, two text fields and two transitions on top of the
 * base bar. All of them are looked up by index after base.ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_breakAttriItemPro : GProgressBar
    {
        public Controller m_aniCon;
        public GTextField m_attri1;
        public GTextField m_attri2;
        public Transition m_ani;
        public Transition m_ani1;
        public const string URL = "ui://afk6ipzjnxo9ch";

        public static UI_breakAttriItemPro CreateInstance()
        {
            return (UI_breakAttriItemPro)UIPackage.CreateObject("UI_Family", "breakAttriItemPro");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_aniCon = GetControllerAt(0);
            // Children 0–3 are not bound here.
            m_attri1 = (GTextField)GetChildAt(4);
            m_attri2 = (GTextField)GetChildAt(5);
            // Transitions are indexed separately from children, so m_ani and m_ani1 are the first
            // and second transitions regardless of child order.
            m_ani = GetTransitionAt(0);
            m_ani1 = GetTransitionAt(1);
        }
    }
}
