/*
 * Extends GProgressBar for scheduleButton1, binding only the m_num text from child 4. Unlike
 * UI_scheduleButton, it has no controller field.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_scheduleButton1 : GProgressBar
    {
        public GTextField m_num;

        public const string URL = "ui://icm5cc7s9t18rbb9";

        public static UI_scheduleButton1 CreateInstance()
        {
            return (UI_scheduleButton1)UIPackage.CreateObject("UI_LimitActivity", "scheduleButton1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_num = (GTextField)GetChildAt(4);
        }
    }
}
