/*
 * Typed binding for the GlobalBuff component, which keeps its first controller and its only bound
 * child, a text field. The controller and the child come from separate lists, so both use index 0.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the GlobalBuff component of UI_Battle.
    /// </summary>
    public class UI_GlobalBuff : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_globalAttrIcon;
        public FairyGUI.GTextField m_txtRound;
        public const string URL = "ui://z3vqi2mxntoj4";

        public static UI_GlobalBuff CreateInstance()
        {
            return (UI_GlobalBuff)FairyGUI.UIPackage.CreateObject("UI_Battle", "GlobalBuff");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_globalAttrIcon = GetControllerAt(0);
            m_txtRound = (FairyGUI.GTextField)GetChildAt(0);
        }
    }
}
