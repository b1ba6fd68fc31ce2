/*
 * Has the same shape as UI_scheduleButton1, but for scheduleButton2, with m_num read from child 2.
 * The two are not interchangeable despite matching fields.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_scheduleButton2 : GProgressBar
    {
        public GTextField m_num;

        public const string URL = "ui://icm5cc7sdgigrbfd";

        public static UI_scheduleButton2 CreateInstance()
        {
            return (UI_scheduleButton2)UIPackage.CreateObject("UI_LimitActivity", "scheduleButton2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_num = (GTextField)GetChildAt(2);
        }
    }
}
