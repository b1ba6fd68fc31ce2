/*
 * Binds the two text fields of the CntSmallDesc component, a title and a value, which sit at
 * children 1 and 2; child 0 is left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_CntSmallDesc : GComponent
    {
        public GTextField m_txt_title;
        public GTextField m_txt_value;
        public const string URL = "ui://qqe8rdvlm68gba4";

        public static UI_CntSmallDesc CreateInstance()
        {
            return (UI_CntSmallDesc)UIPackage.CreateObject("UI_RoleAttributes", "CntSmallDesc");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_title = (GTextField)GetChildAt(1);
            m_txt_value = (GTextField)GetChildAt(2);
        }
    }
}
