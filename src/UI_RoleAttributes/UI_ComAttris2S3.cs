/*
 * Binds the ComAttris2S3 panel, held in UI_CntBaseAttris as m_cnt_extraAttris: four value buttons
 * and a description list at children 0 to 4, plus one controller. The child order and field names
 * match UI_ComCharaterRide, which has no controller.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComAttris2S3 : GComponent
    {
        public Controller m_ctrl_charater;
        public GButton m_txt_attack_ext;
        public GButton m_txt_sprite_ext;
        public GButton m_txt_pharmacy_ext;
        public GButton m_txt_hp_lose;
        public GList m_list_desc;
        public const string URL = "ui://qqe8rdvlm68gba1";

        public static UI_ComAttris2S3 CreateInstance()
        {
            return (UI_ComAttris2S3)UIPackage.CreateObject("UI_RoleAttributes", "ComAttris2S3");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller and child indexes are counted separately, so controller 0 and child 0
            // refer to different things.
            m_ctrl_charater = GetControllerAt(0);
            m_txt_attack_ext = (GButton)GetChildAt(0);
            m_txt_sprite_ext = (GButton)GetChildAt(1);
            m_txt_pharmacy_ext = (GButton)GetChildAt(2);
            m_txt_hp_lose = (GButton)GetChildAt(3);
            m_list_desc = (GList)GetChildAt(4);
        }
    }
}
