/*
 * Wraps a package frame button and exposes one controller and three children, which
 * ConstructFromXML fetches by position once the base class has built the child list from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_OutOfPrintFirstRecharge
{
    public class UI_FirstRechargeFrame : GButton
    {
        public const string URL = "ui://zepsm37gv90019";
        public Controller m_Status;
        public GImage m_light;
        public GButton m_PublicItem;
        public GLoader m_commonGet;

        public static UI_FirstRechargeFrame CreateInstance()
        {
            return (UI_FirstRechargeFrame)UIPackage.CreateObject("UI_OutOfPrintFirstRecharge", "FirstRechargeFrame");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 1 is taken, not 0, so the index must match the controller order in
            // the layout.
            m_Status = GetControllerAt(1);
            m_light = (GImage)GetChildAt(0);
            m_PublicItem = (GButton)GetChildAt(1);
            m_commonGet = (GLoader)GetChildAt(2);
        }
    }
}
