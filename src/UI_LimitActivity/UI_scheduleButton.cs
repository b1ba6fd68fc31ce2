/*
 * A GProgressBar subclass for scheduleButton that adds the m_ctrl_hide controller at index 0 and
 * the m_num text at child 3. The bar's value handling comes from GProgressBar.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_scheduleButton : GProgressBar
    {
        public Controller m_ctrl_hide;
        public GTextField m_num;

        public const string URL = "ui://icm5cc7sogj1rb98";

        public static UI_scheduleButton CreateInstance()
        {
            return (UI_scheduleButton)UIPackage.CreateObject("UI_LimitActivity", "scheduleButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_hide = GetControllerAt(0);
            m_num = (GTextField)GetChildAt(3);
        }
    }
}
