/*
 * Binds the ComCharaterRide panel held by UI_ComAttris2: attack_ext, sprite_ext, pharmacy_ext and
 * hp_lose value buttons and a description list, at children 0 to 4 in order, the same layout as
 * UI_ComAttris2S3 apart from that class's controller.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComCharaterRide : GComponent
    {
        public GButton m_txt_attack_ext;
        public GButton m_txt_sprite_ext;
        public GButton m_txt_pharmacy_ext;
        public GButton m_txt_hp_lose;
        public GList m_list_desc;
        public const string URL = "ui://qqe8rdvltrrn2v";

        public static UI_ComCharaterRide CreateInstance()
        {
            return (UI_ComCharaterRide)UIPackage.CreateObject("UI_RoleAttributes", "ComCharaterRide");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_attack_ext = (GButton)GetChildAt(0);
            m_txt_sprite_ext = (GButton)GetChildAt(1);
            m_txt_pharmacy_ext = (GButton)GetChildAt(2);
            m_txt_hp_lose = (GButton)GetChildAt(3);
            m_list_desc = (GList)GetChildAt(4);
        }
    }
}
