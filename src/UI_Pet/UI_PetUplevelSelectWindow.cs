/*
 * Wraps the PetUplevelSelectWindow component, binding two buttons and two lists by child position
 * after the base class has built the display tree; CreateInstance creates it from the UI_Pet
 * package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_PetUplevelSelectWindow : GComponent
    {
        public GButton m_bg;
        public GList m_petList;
        public GButton m_useButton;
        public GList m_itemList;

        public const string URL = "ui://cgim7o6csuh5bmt";

        public static UI_PetUplevelSelectWindow CreateInstance()
        {
            return (UI_PetUplevelSelectWindow)UIPackage.CreateObject("UI_Pet", "PetUplevelSelectWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must run before the lookups below, since the base call creates the children they
            // read.
            base.ConstructFromXML(xml);

            m_bg = (GButton)GetChildAt(1);
            m_petList = (GList)GetChildAt(3);
            m_useButton = (GButton)GetChildAt(5);
            m_itemList = (GList)GetChildAt(6);
        }
    }
}
