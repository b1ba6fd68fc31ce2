/*
 * Button exposing the m_stageCon controller, a time text field at child 3 and a loader at child 4,
 * all bound by position after the base button has built its children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyBossBattleTipsButton : GButton
    {
        public Controller m_stageCon;
        public GTextField m_time;
        public GLoader m_touch;
        public const string URL = "ui://afk6ipzjvesj9s";

        public static UI_familyBossBattleTipsButton CreateInstance()
        {
            return (UI_familyBossBattleTipsButton)UIPackage.CreateObject("UI_Family", "familyBossBattleTipsButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0–2 are unbound.
            m_stageCon = GetControllerAt(0);
            m_time = (GTextField)GetChildAt(3);
            m_touch = (GLoader)GetChildAt(4);
        }
    }
}
