/*
 * Binds the CntUpgradeAttris component: a controller, an exp bar, a level text and an upgrade
 * list, each read from the children the base class builds. Child 3 is skipped, so the list is at
 * index 4.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_CntUpgradeAttris : GComponent
    {
        public Controller m_ctrl_extra;
        public GProgressBar m_bar_exp;
        public GTextField m_txt_level;
        public GList m_list_upgrade;
        public const string URL = "ui://qqe8rdvlm68gba3";

        public static UI_CntUpgradeAttris CreateInstance()
        {
            return (UI_CntUpgradeAttris)UIPackage.CreateObject("UI_RoleAttributes", "CntUpgradeAttris");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_extra = GetControllerAt(0);
            m_bar_exp = (GProgressBar)GetChildAt(1);
            m_txt_level = (GTextField)GetChildAt(2);
            m_list_upgrade = (GList)GetChildAt(4);
        }
    }
}
