/*
 * Wraps the AutoBattleBtn button of the UI_MainCity package. Once FairyGUI builds it, the class
 * caches a controller, two loaders and a transition by index for callers.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_AutoBattleBtn : GButton
    {
        public FairyGUI.Controller m_openAuto;
        public GLoader m_Icon;
        public GLoader m_Title;
        public FairyGUI.Transition m_tween;
        public const string URL = "ui://zd864f1gds1q8k";

        public static UI_AutoBattleBtn CreateInstance()
        {
            return (UI_AutoBattleBtn)UIPackage.CreateObject("UI_MainCity", "AutoBattleBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices start at 1 for both the controller and the children, so slot 0 of each is
            // left unbound here.
            m_openAuto = GetControllerAt(1);
            m_Icon = (GLoader)GetChildAt(1);
            m_Title = (GLoader)GetChildAt(2);
            m_tween = GetTransitionAt(0);
        }
    }
}
