/*
 * Extends a FairyGUI button for the SkillIcon component, binding four controllers and three
 * children by index so callers can toggle display states through controller pages and set the
 * icon, selection image and level button.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_SkillIcon : GButton
    {
        public Controller m_addSkillCon;
        public Controller m_isEquipCon;
        public Controller m_isShowLevelCon;
        public Controller m_isExclusiveCon;
        public GLoader m_skillIcon;
        public GImage m_select;
        public GButton m_level;

        public const string URL = "ui://cgim7o6cpa1v5z";

        public static UI_SkillIcon CreateInstance()
        {
            return (UI_SkillIcon)UIPackage.CreateObject("UI_Pet", "SkillIcon");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is not bound here; these four start at index 1, so adding a controller
            // before them shifts every binding.
            m_addSkillCon = GetControllerAt(1);
            m_isEquipCon = GetControllerAt(2);
            m_isShowLevelCon = GetControllerAt(3);
            m_isExclusiveCon = GetControllerAt(4);
            m_skillIcon = (GLoader)GetChildAt(1);
            m_select = (GImage)GetChildAt(5);
            m_level = (GButton)GetChildAt(10);
        }
    }
}
