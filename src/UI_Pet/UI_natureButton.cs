/*
 * Extends a FairyGUI button with two controllers at indexes 1 and 2 and two children at 0 and 1, a
 * nested button and a text field, bound once the base pass has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_natureButton : GButton
    {
        public Controller m_ctrl_up;
        public Controller m_ctrl_lock;
        public GButton m_item;
        public GTextField m_txt_level;

        public const string URL = "ui://cgim7o6cguxabd5";

        public static UI_natureButton CreateInstance()
        {
            return (UI_natureButton)UIPackage.CreateObject("UI_Pet", "natureButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_up = GetControllerAt(1);
            m_ctrl_lock = GetControllerAt(2);
            m_item = (GButton)GetChildAt(0);
            m_txt_level = (GTextField)GetChildAt(1);
        }
    }
}
