/*
 * Window wrapper for the RechargeWindow item. It keeps its item list at child 2 and its close
 * button at child 3 for the caller to fill and wire up.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Recharge
{
    public class UI_RechargeWindow : GComponent
    {
        public GList m_list_items;
        public GButton m_btn_close;
        public const string URL = "ui://gc4555gvctsdf";

        public static UI_RechargeWindow CreateInstance()
        {
            return (UI_RechargeWindow)UIPackage.CreateObject("UI_Recharge", "RechargeWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_list_items = (GList)GetChildAt(2);
            m_btn_close = (GButton)GetChildAt(3);
        }
    }
}
