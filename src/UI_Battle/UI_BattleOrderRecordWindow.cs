/*
 * Typed binding for the BattleOrderRecordWindow component. ConstructFromXML is called by FairyGUI
 * once the base class has built the window, and it stores the first controller and three children
 * in child order.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the BattleOrderRecordWindow component of UI_Battle.
    /// </summary>
    public class UI_BattleOrderRecordWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_state;
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GList m_recordList;
        public FairyGUI.GButton m_saveBtn;
        public const string URL = "ui://z3vqi2mxobrw1";

        public static UI_BattleOrderRecordWindow CreateInstance()
        {
            return (UI_BattleOrderRecordWindow)FairyGUI.UIPackage.CreateObject("UI_Battle", "BattleOrderRecordWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_state comes from the controller list, which is indexed apart from the children, so
            // it does not shift the child indices.
            m_state = GetControllerAt(0);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(0);
            m_recordList = (FairyGUI.GList)GetChildAt(1);
            m_saveBtn = (FairyGUI.GButton)GetChildAt(2);
        }
    }
}
