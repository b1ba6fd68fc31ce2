/*
 * Extends a FairyGUI button with controller 1 and a loader at child 3, both bound by index once
 * the base class has built the button's contents.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petDeptUpListButton : GButton
    {
        public Controller m_unLockStateCon;
        public GLoader m_stateIcon;

        public const string URL = "ui://cgim7o6ccpyync";

        public static UI_petDeptUpListButton CreateInstance()
        {
            return (UI_petDeptUpListButton)UIPackage.CreateObject("UI_Pet", "petDeptUpListButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_unLockStateCon = GetControllerAt(1);
            m_stateIcon = (GLoader)GetChildAt(3);
        }
    }
}
