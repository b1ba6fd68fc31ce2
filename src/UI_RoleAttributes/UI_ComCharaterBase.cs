/*
 * Binds the ComCharaterBase panel held by UI_ComAttris2: vit, str, tgh and dex value buttons, a
 * point_left button and a description list, at children 0 to 5 in order. The four attribute fields
 * share names with the second group in UI_ComAttris1S3 and UI_ComAddAttris.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComCharaterBase : GComponent
    {
        public GButton m_txt_vit;
        public GButton m_txt_str;
        public GButton m_txt_tgh;
        public GButton m_txt_dex;
        public GButton m_txt_point_left;
        public GList m_list_desc;
        public const string URL = "ui://qqe8rdvltrrn2u";

        public static UI_ComCharaterBase CreateInstance()
        {
            return (UI_ComCharaterBase)UIPackage.CreateObject("UI_RoleAttributes", "ComCharaterBase");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_vit = (GButton)GetChildAt(0);
            m_txt_str = (GButton)GetChildAt(1);
            m_txt_tgh = (GButton)GetChildAt(2);
            m_txt_dex = (GButton)GetChildAt(3);
            m_txt_point_left = (GButton)GetChildAt(4);
            m_list_desc = (GList)GetChildAt(5);
        }
    }
}
