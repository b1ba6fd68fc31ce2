/*
 * Wraps the AutoMeetEnmeyBtn button. After the base class has built the children, it caches the
 * icon loader, title image and transition by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_AutoMeetEnmeyBtn : GButton
    {
        public GLoader m_Icon;
        public GImage m_Title;
        public FairyGUI.Transition m_tween;
        public const string URL = "ui://zd864f1gp2qabd1";

        public static UI_AutoMeetEnmeyBtn CreateInstance()
        {
            return (UI_AutoMeetEnmeyBtn)UIPackage.CreateObject("UI_MainCity", "AutoMeetEnmeyBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is skipped, and both casts throw if the package layout changes which type
            // sits at index 1 or 2.
            m_Icon = (GLoader)GetChildAt(1);
            m_Title = (GImage)GetChildAt(2);
            m_tween = GetTransitionAt(0);
        }
    }
}
