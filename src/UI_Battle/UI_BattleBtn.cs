/*
 * Typed binding for a BattleBtn button of UI_Battle: after the base class builds the button,
 * ConstructFromXML stores its first controller and its first child.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the BattleBtn component of UI_Battle.
    /// </summary>
    public class UI_BattleBtn : FairyGUI.GButton
    {
        public FairyGUI.Controller m_lock;
        public FairyGUI.GComponent m_select;
        public const string URL = "ui://z3vqi2mxnlim5";

        public static UI_BattleBtn CreateInstance()
        {
            return (UI_BattleBtn)FairyGUI.UIPackage.CreateObject("UI_Battle", "BattleBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children are separate lists, so index 0 in each refers to a
            // different object.
            m_lock = GetControllerAt(0);
            m_select = (FairyGUI.GComponent)GetChildAt(0);
        }
    }
}
