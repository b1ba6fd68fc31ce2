/*
 * Wraps the pageBtn button that the first recharge window holds five times. It binds two
 * background images, a red point image, a time background and a time text at children 0, 1 and 3
 * to 5; child 2 is not bound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_OutOfPrintFirstRecharge
{
    public class UI_pageBtn : GButton
    {
        public GImage m_bg1;
        public GImage m_bg2;
        public GImage m_redPoint;
        public GImage m_timeBg;
        public GTextField m_timeText;
        public const string URL = "ui://zepsm37gsbc0o";

        public static UI_pageBtn CreateInstance()
        {
            return (UI_pageBtn)UIPackage.CreateObject("UI_OutOfPrintFirstRecharge", "pageBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg1 = (GImage)GetChildAt(0);
            m_bg2 = (GImage)GetChildAt(1);
            m_redPoint = (GImage)GetChildAt(3);
            m_timeBg = (GImage)GetChildAt(4);
            m_timeText = (GTextField)GetChildAt(5);
        }
    }
}
