/*
 * Typed binding for the RoundBar component, child 11 of UI_BattleWindow. ConstructFromXML stores
 * two controllers and two children, each read from its own list after the base build.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the RoundBar component of UI_Battle.
    /// </summary>
    public class UI_RoundBar : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_battleTypeCtrl;
        public FairyGUI.GButton m_recordBtn;
        public FairyGUI.Controller m_roundLimitCtrl;
        public FairyGUI.GTextField m_roundNum;
        public const string URL = "ui://z3vqi2mxnt9rg";

        public static UI_RoundBar CreateInstance()
        {
            return (UI_RoundBar)FairyGUI.UIPackage.CreateObject("UI_Battle", "RoundBar");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Both controllers share the Controller type, so their order in the component alone
            // decides which field gets which.
            m_battleTypeCtrl = GetControllerAt(0);
            m_roundLimitCtrl = GetControllerAt(1);
            m_recordBtn = (FairyGUI.GButton)GetChildAt(0);
            m_roundNum = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
