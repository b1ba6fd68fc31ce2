/*
 * Binds one ComSkinItem button: state and used controllers, a skin name text, a UI_InEquipment
 * child and a red dot image at child 6, with children 0, 1, 4 and 5 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComSkinItem : GButton
    {
        public Controller m_ctrl_state;
        public Controller m_ctrl_used;
        public GTextField m_txt_skin_name1;
        public UI_InEquipment m_InEquipment;
        /// <summary>
        /// m_redDot is a GImage, so showing or hiding it goes through its visible flag.
        /// </summary>
        public GImage m_redDot;
        public const string URL = "ui://qqe8rdvlfhoy26";

        public static UI_ComSkinItem CreateInstance()
        {
            return (UI_ComSkinItem)UIPackage.CreateObject("UI_RoleAttributes", "ComSkinItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_state = GetControllerAt(0);
            m_ctrl_used = GetControllerAt(1);
            m_txt_skin_name1 = (GTextField)GetChildAt(2);
            m_InEquipment = (UI_InEquipment)GetChildAt(3);
            m_redDot = (GImage)GetChildAt(6);
        }
    }
}
