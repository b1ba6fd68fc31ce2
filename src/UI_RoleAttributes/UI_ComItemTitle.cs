/*
 * Binds the ComItemTitle entry, a GButton subclass that adds the isGet and isEquip controllers, a
 * UI_RoleTitleCom child and a UI_InEquipment child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComItemTitle : GButton
    {
        public Controller m_isGet;
        public Controller m_isEquip;
        public UI_RoleTitleCom m_roleTitleCom;
        public UI_InEquipment m_InEquipment;
        public const string URL = "ui://qqe8rdvlfhoy14";

        public static UI_ComItemTitle CreateInstance()
        {
            return (UI_ComItemTitle)UIPackage.CreateObject("UI_RoleAttributes", "ComItemTitle");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and children 0, 1 and 3 are not bound, which is why these indexes skip.
            m_isGet = GetControllerAt(1);
            m_isEquip = GetControllerAt(2);
            m_roleTitleCom = (UI_RoleTitleCom)GetChildAt(2);
            m_InEquipment = (UI_InEquipment)GetChildAt(4);
        }
    }
}
