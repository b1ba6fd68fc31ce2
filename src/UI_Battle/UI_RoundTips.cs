/*
 * Typed binding for the RoundTips component, child 12 of UI_BattleWindow. After the base build it
 * stores one controller and two text fields. The text fields share a type, so only child order
 * tells m_roundNum from m_tribeRoundNum.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the RoundTips component of UI_Battle.
    /// </summary>
    public class UI_RoundTips : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_roundCtr;
        public FairyGUI.GTextField m_roundNum;
        public FairyGUI.GTextField m_tribeRoundNum;
        public const string URL = "ui://z3vqi2mxnp9oc";

        public static UI_RoundTips CreateInstance()
        {
            return (UI_RoundTips)FairyGUI.UIPackage.CreateObject("UI_Battle", "RoundTips");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_roundCtr = GetControllerAt(0);
            m_roundNum = (FairyGUI.GTextField)GetChildAt(0);
            m_tribeRoundNum = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
