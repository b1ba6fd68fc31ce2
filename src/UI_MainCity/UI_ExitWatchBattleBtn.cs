/*
 * Button subclass for the ExitWatchBattleBtn item that binds its icon loader, title image and
 * first transition after the base button is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ExitWatchBattleBtn : GButton
    {
        public GLoader m_Icon;
        public GImage m_Title;
        public Transition m_tween;
        public const string URL = "ui://zd864f1gp2qabd3";

        public static UI_ExitWatchBattleBtn CreateInstance()
        {
            return (UI_ExitWatchBattleBtn)UIPackage.CreateObject("UI_MainCity", "ExitWatchBattleBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Icon = (GLoader)GetChildAt(1);
            // m_Title is a GImage, so the child at index 2 must be an image.
            m_Title = (GImage)GetChildAt(2);
            m_tween = GetTransitionAt(0);
        }
    }
}
