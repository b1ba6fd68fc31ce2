/*
 * Extends a FairyGUI button with controller 1 and three children at indexes 2 to 4, a nested
 * button, a text field and a second nested button, bound after the base pass builds them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAtlasSubItem : GButton
    {
        public Controller m_petTypeCon;
        public GButton m_PetAvatar;
        public GTextField m_name;
        public GButton m_gradeButton;

        public const string URL = "ui://cgim7o6ccc39bf1";

        public static UI_petAtlasSubItem CreateInstance()
        {
            return (UI_petAtlasSubItem)UIPackage.CreateObject("UI_Pet", "petAtlasSubItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and children 0 and 1 are left unbound.
            m_petTypeCon = GetControllerAt(1);
            m_PetAvatar = (GButton)GetChildAt(2);
            m_name = (GTextField)GetChildAt(3);
            m_gradeButton = (GButton)GetChildAt(4);
        }
    }
}
