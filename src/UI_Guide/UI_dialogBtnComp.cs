using FairyGUI;
using FairyGUI.Utils;

namespace UI_Guide
{
    /// <summary>
    /// Wraps the dialogBtnComp resource and exposes a controller together with next and previous
    /// buttons. These are its first two children.
    /// </summary>
    public class UI_dialogBtnComp : GComponent
    {
        public Controller m_btnNumCtrl;
        public GButton m_btnNext;
        public GButton m_btnPrevious;

        public const string URL = "ui://5c0af052is3i16";

        public static UI_dialogBtnComp CreateInstance()
        {
            return (UI_dialogBtnComp)UIPackage.CreateObject("UI_Guide", "dialogBtnComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 0 and child index 0 are looked up in separate lists, so they refer
            // to different objects.
            m_btnNumCtrl = GetControllerAt(0);
            m_btnNext = (GButton)GetChildAt(0);
            m_btnPrevious = (GButton)GetChildAt(1);
        }
    }
}
