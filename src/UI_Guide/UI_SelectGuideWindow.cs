/*
 * Wraps the SelectGuideWindow resource and exposes two choice buttons and a time tips label, bound
 * from children 1, 2 and 5. CreateInstance works once UI_GuideBinder has mapped the URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Guide
{
    public class UI_SelectGuideWindow : GComponent
    {
        public GButton m_button_new;
        public GButton m_button_old;
        public GTextField m_timeTips;

        public const string URL = "ui://5c0af052j18zp";

        public static UI_SelectGuideWindow CreateInstance()
        {
            return (UI_SelectGuideWindow)UIPackage.CreateObject("UI_Guide", "SelectGuideWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button_new = (GButton)GetChildAt(1);
            m_button_old = (GButton)GetChildAt(2);
            m_timeTips = (GTextField)GetChildAt(5);
        }
    }
}
