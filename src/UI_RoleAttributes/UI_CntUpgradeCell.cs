/*
 * Binds the CntUpgradeCell item, which derives from GLabel and so keeps the label's own title and
 * icon members, and adds a controller, an attribute list at child 3 and a show button at child 4.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_CntUpgradeCell : GLabel
    {
        public Controller m_ctrl_type;
        public GList m_list_attris;
        public GButton m_btn_attr_show;
        public const string URL = "ui://qqe8rdvlm68gba5";

        public static UI_CntUpgradeCell CreateInstance()
        {
            return (UI_CntUpgradeCell)UIPackage.CreateObject("UI_RoleAttributes", "CntUpgradeCell");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_type = GetControllerAt(0);
            m_list_attris = (GList)GetChildAt(3);
            m_btn_attr_show = (GButton)GetChildAt(4);
        }
    }
}
