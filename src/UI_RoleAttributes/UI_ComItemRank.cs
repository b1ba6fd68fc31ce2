/*
 * Binds one ComItemRank row: lv, vit, str, tgh and dex text fields at children 1 to 5, with child
 * 0 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComItemRank : GComponent
    {
        /// <summary>
        /// Unlike the attribute panels, where these names are GButtons, here they are GTextFields,
        /// so values are written to their text directly.
        /// </summary>
        public GTextField m_txt_lv;
        public GTextField m_txt_vit;
        public GTextField m_txt_str;
        public GTextField m_txt_tgh;
        public GTextField m_txt_dex;
        public const string URL = "ui://qqe8rdvlfhoyz";

        public static UI_ComItemRank CreateInstance()
        {
            return (UI_ComItemRank)UIPackage.CreateObject("UI_RoleAttributes", "ComItemRank");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_lv = (GTextField)GetChildAt(1);
            m_txt_vit = (GTextField)GetChildAt(2);
            m_txt_str = (GTextField)GetChildAt(3);
            m_txt_tgh = (GTextField)GetChildAt(4);
            m_txt_dex = (GTextField)GetChildAt(5);
        }
    }
}
