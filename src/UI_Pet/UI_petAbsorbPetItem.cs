/*
 * Extends a FairyGUI button, binding one controller and seven children by index (nested buttons,
 * text fields, a nested component and a loader) so callers can fill each slot without searching by
 * name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAbsorbPetItem : GButton
    {
        public Controller m_isExtract;
        public GButton m_PetAvatar;
        public GButton m_gradeButton;
        public GTextField m_petName;
        public GTextField m_level;
        public GComponent m_petAptitudeTextItem;
        public GButton m_petBloodButton;
        public GLoader m_select;

        public const string URL = "ui://cgim7o6cjngsbgh";

        public static UI_petAbsorbPetItem CreateInstance()
        {
            return (UI_petAbsorbPetItem)UIPackage.CreateObject("UI_Pet", "petAbsorbPetItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isExtract = GetControllerAt(1);
            // Children 0 and 7 are not exposed; every other slot from 1 to 8 must keep its type
            // for these casts to succeed.
            m_PetAvatar = (GButton)GetChildAt(1);
            m_gradeButton = (GButton)GetChildAt(2);
            m_petName = (GTextField)GetChildAt(3);
            m_level = (GTextField)GetChildAt(4);
            m_petAptitudeTextItem = (GComponent)GetChildAt(5);
            m_petBloodButton = (GButton)GetChildAt(6);
            m_select = (GLoader)GetChildAt(8);
        }
    }
}
