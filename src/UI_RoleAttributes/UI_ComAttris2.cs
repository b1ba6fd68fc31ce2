/*
 * Binds the ComAttris2 component: a controller, a pk rank button, a UI_Cnt13 switch and two
 * character panels, UI_ComCharaterBase and UI_ComCharaterRide, at children 1 to 4. Child 0 is
 * unbound, and the nested panel classes bind their own children in their own ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComAttris2 : GComponent
    {
        public Controller m_ctrl_charater;
        public GButton m_btn_pk_rank;
        public UI_Cnt13 m_cnt_switch;
        public UI_ComCharaterBase m_cnt_charater_base;
        public UI_ComCharaterRide m_cnt_charater_ride;
        public const string URL = "ui://qqe8rdvlfhoya";

        public static UI_ComAttris2 CreateInstance()
        {
            return (UI_ComAttris2)UIPackage.CreateObject("UI_RoleAttributes", "ComAttris2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_charater = GetControllerAt(0);
            m_btn_pk_rank = (GButton)GetChildAt(1);
            m_cnt_switch = (UI_Cnt13)GetChildAt(2);
            m_cnt_charater_base = (UI_ComCharaterBase)GetChildAt(3);
            m_cnt_charater_ride = (UI_ComCharaterRide)GetChildAt(4);
        }
    }
}
