/*
 * Extends GButton for a skill slot, caching two controllers from index 1 and two children: the
 * icon loader at 1 and a selection image at 5.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_SkillIcon : GButton
    {
        public Controller m_addSkillCon;
        public Controller m_isEquipCon;
        public GLoader m_skillIcon;
        public GImage m_select;
        public const string URL = "ui://8o8xze5qt54z2n";

        public static UI_SkillIcon CreateInstance()
        {
            return (UI_SkillIcon)UIPackage.CreateObject("UI_Auction", "SkillIcon");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is left unbound, so these fields shift if a controller is inserted
            // ahead of them.
            m_addSkillCon = GetControllerAt(1);
            m_isEquipCon = GetControllerAt(2);
            // Indices 2 to 4 are left unbound between the loader and the selection image.
            m_skillIcon = (GLoader)GetChildAt(1);
            m_select = (GImage)GetChildAt(5);
        }
    }
}
