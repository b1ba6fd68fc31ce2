/*
 * Binds the ComRoleInfo1 panel: look, change_name, add_clan and setting buttons, a head component,
 * and clan_name, record, name and id text fields. The buttons and the head take children 0 to 4,
 * and the texts sit at 9, 10, 11 and 14, with 5 to 8, 12 and 13 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComRoleInfo1 : GComponent
    {
        public GButton m_btn_look;
        public GButton m_btn_change_name;
        public GButton m_btn_add_clan;
        /// <summary>
        /// m_cnt_head is a plain GComponent, so its contents are reached through its own children
        /// rather than typed fields.
        /// </summary>
        public GComponent m_cnt_head;
        public GButton m_btn_setting;
        public GTextField m_txt_clan_name;
        public GTextField m_txt_record;
        public GTextField m_txt_name;
        public GTextField m_txt_id;
        public const string URL = "ui://qqe8rdvlfhoy2";

        public static UI_ComRoleInfo1 CreateInstance()
        {
            return (UI_ComRoleInfo1)UIPackage.CreateObject("UI_RoleAttributes", "ComRoleInfo1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btn_look = (GButton)GetChildAt(0);
            m_btn_change_name = (GButton)GetChildAt(1);
            m_btn_add_clan = (GButton)GetChildAt(2);
            m_cnt_head = (GComponent)GetChildAt(3);
            m_btn_setting = (GButton)GetChildAt(4);
            m_txt_clan_name = (GTextField)GetChildAt(9);
            m_txt_record = (GTextField)GetChildAt(10);
            m_txt_name = (GTextField)GetChildAt(11);
            m_txt_id = (GTextField)GetChildAt(14);
        }
    }
}
