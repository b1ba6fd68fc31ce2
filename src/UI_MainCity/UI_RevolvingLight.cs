/*
 * Binds the revolving-light component's first controller and its child 1 as a UI_ComMaskMarquee.
 * UI_MarqueeWindow holds one of these as child 0, so this class must be registered before that
 * window is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_RevolvingLight : GComponent
    {
        public Controller m_showCtrl;

        public UI_ComMaskMarquee m_cnt_marquee;

        public const string URL = "ui://zd864f1gs8lfch";

        public static UI_RevolvingLight CreateInstance()
        {
            return (UI_RevolvingLight)UIPackage.CreateObject("UI_MainCity", "RevolvingLight");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_showCtrl = GetControllerAt(0);
            m_cnt_marquee = (UI_ComMaskMarquee)GetChildAt(1);
        }
    }
}
