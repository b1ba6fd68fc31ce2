/*
 * Extends GProgressBar for qixischeduleButton, adding its m_showText controller and the m_num text
 * at child 3. Callers can set the bar value and the number text separately.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_qixischeduleButton : GProgressBar
    {
        public Controller m_showText;
        public GTextField m_num;

        public const string URL = "ui://icm5cc7sk66urbdn";

        public static UI_qixischeduleButton CreateInstance()
        {
            return (UI_qixischeduleButton)UIPackage.CreateObject("UI_LimitActivity", "qixischeduleButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_showText = GetControllerAt(0);
            m_num = (GTextField)GetChildAt(3);
        }
    }
}
