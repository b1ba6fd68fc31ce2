/*
 * Extends GButton with two cached controllers for a tag button, read by position in
 * ConstructFromXML after the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_BtnTag : GButton
    {
        public Controller m_ctrl_use;
        public Controller m_ctrl_lock;
        public const string URL = "ui://8o8xze5qtajf3c";

        public static UI_BtnTag CreateInstance()
        {
            return (UI_BtnTag)UIPackage.CreateObject("UI_Auction", "BtnTag");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is not bound, so both fields shift if a controller is added ahead of
            // them.
            m_ctrl_use = GetControllerAt(1);
            m_ctrl_lock = GetControllerAt(2);
        }
    }
}
