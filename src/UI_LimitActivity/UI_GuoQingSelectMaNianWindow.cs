/*
 * Binds a selection window with the m_isOwnCon controller, a background button, two text labels, a
 * pet list and an OK button. CreateInstance loads it by name, and ConstructFromXML caches each
 * part after the base build.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_GuoQingSelectMaNianWindow : GComponent
    {
        public Controller m_isOwnCon;
        public GButton m_bg;
        public GTextField m_fightText;
        public GTextField m_petName;
        public GList m_petList;
        public GButton m_okButton;
        public const string URL = "ui://icm5cc7sdgigrbfp";

        public static UI_GuoQingSelectMaNianWindow CreateInstance()
        {
            return (UI_GuoQingSelectMaNianWindow)UIPackage.CreateObject("UI_LimitActivity", "GuoQingSelectMaNianWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isOwnCon = GetControllerAt(0);
            m_bg = (GButton)GetChildAt(1);
            m_fightText = (GTextField)GetChildAt(2);
            m_petName = (GTextField)GetChildAt(3);
            // Child 4 sits between m_petName and m_petList and is left unbound, so the list must
            // stay at index 5 and the button at 6.
            m_petList = (GList)GetChildAt(5);
            m_okButton = (GButton)GetChildAt(6);
        }
    }
}
