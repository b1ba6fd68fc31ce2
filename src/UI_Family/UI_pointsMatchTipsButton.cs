/*
 * Binds a UI_Family GButton with one controller, plus a text field and a plain child component at
 * children 0 and 1.
 */
namespace UI_Family
{
    /// <summary>
    /// Binding of the pointsMatchTipsButton component of UI_Family.
    /// </summary>
    public class UI_pointsMatchTipsButton : FairyGUI.GButton
    {
        public FairyGUI.Controller m_battleStateCon;
        public FairyGUI.GTextField m_timeText;
        public FairyGUI.GComponent m_touch;
        public const string URL = "ui://afk6ipzjndmqr";

        public static UI_pointsMatchTipsButton CreateInstance()
        {
            return (UI_pointsMatchTipsButton)FairyGUI.UIPackage.CreateObject("UI_Family", "pointsMatchTipsButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_battleStateCon = GetControllerAt(0);
            m_timeText = (FairyGUI.GTextField)GetChildAt(0);
            // m_touch is kept as a generic GComponent, so any input handling on it is wired up by
            // the caller.
            m_touch = (FairyGUI.GComponent)GetChildAt(1);
        }
    }
}
