/*
 * Binds the ComAttris1S3 panel, held in UI_CntBaseAttris as m_cnt_baseAtrris: two groups of four
 * value buttons, hp, attack, def and quick, then vit, str, tgh and dex, each followed by its own
 * description list. Children 0 to 9 map in order with no gaps.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComAttris1S3 : GComponent
    {
        public GButton m_txt_hp;
        public GButton m_txt_attack;
        public GButton m_txt_def;
        public GButton m_txt_quick;
        public GList m_list_desc1;
        public GButton m_txt_vit;
        public GButton m_txt_str;
        public GButton m_txt_tgh;
        public GButton m_txt_dex;
        public GList m_list_desc2;
        public const string URL = "ui://qqe8rdvlm68gba0";

        public static UI_ComAttris1S3 CreateInstance()
        {
            return (UI_ComAttris1S3)UIPackage.CreateObject("UI_RoleAttributes", "ComAttris1S3");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // UI_ComAddAttris binds the same ten field names to its children 1 to 10, one position
            // higher than here.
            m_txt_hp = (GButton)GetChildAt(0);
            m_txt_attack = (GButton)GetChildAt(1);
            m_txt_def = (GButton)GetChildAt(2);
            m_txt_quick = (GButton)GetChildAt(3);
            m_list_desc1 = (GList)GetChildAt(4);
            m_txt_vit = (GButton)GetChildAt(5);
            m_txt_str = (GButton)GetChildAt(6);
            m_txt_tgh = (GButton)GetChildAt(7);
            m_txt_dex = (GButton)GetChildAt(8);
            m_list_desc2 = (GList)GetChildAt(9);
        }
    }
}
