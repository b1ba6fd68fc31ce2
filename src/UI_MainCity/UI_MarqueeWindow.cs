/*
 * Wraps the marquee component and exposes its only bound child, position 0, as a
 * UI_RevolvingLight. That cast needs UI_RevolvingLight registered as the item's extension before
 * creation.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_MarqueeWindow : GComponent
    {
        public UI_RevolvingLight m_cnt_notice_marquee;

        public const string URL = "ui://zd864f1gasy9ck";

        public static UI_MarqueeWindow CreateInstance()
        {
            return (UI_MarqueeWindow)UIPackage.CreateObject("UI_MainCity", "MarqueeWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_cnt_notice_marquee = (UI_RevolvingLight)GetChildAt(0);
        }
    }
}
