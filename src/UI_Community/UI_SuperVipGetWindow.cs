/*
 * Wraps the "SuperVipGetWindow" item of UI_Community. It caches a close button and four tip text
 * fields by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Community
{
    public class UI_SuperVipGetWindow : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_tips1;
        public GTextField m_tips3;
        public GTextField m_tips2;
        public GTextField m_tips4;

        public const string URL = "ui://6j92plcor8kov";

        public static UI_SuperVipGetWindow CreateInstance()
        {
            return (UI_SuperVipGetWindow)UIPackage.CreateObject("UI_Community", "SuperVipGetWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = (GButton)GetChildAt(1);
            // The field numbers do not follow index order: tips1 is at 7, tips3 at 8, tips2 at 9
            // and tips4 at 10.
            m_tips1 = (GTextField)GetChildAt(7);
            m_tips3 = (GTextField)GetChildAt(8);
            m_tips2 = (GTextField)GetChildAt(9);
            m_tips4 = (GTextField)GetChildAt(10);
        }
    }
}
