/*
 * Typed binding for the BattleMatchListView component, which UI_BattleMatchListWindow holds as its
 * first child. ConstructFromXML runs after the base class has built the children and picks out one
 * controller and five children by position.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the BattleMatchListView component of UI_Battle.
    /// </summary>
    public class UI_BattleMatchListView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_changeViewButton;
        public FairyGUI.GComponent m_dragTouch;
        public FairyGUI.GTextField m_number;
        public FairyGUI.GList m_playerList;
        public FairyGUI.Controller m_showCtrl;
        public FairyGUI.GButton m_tipsButton;
        public const string URL = "ui://z3vqi2mxngy48";

        public static UI_BattleMatchListView CreateInstance()
        {
            return (UI_BattleMatchListView)FairyGUI.UIPackage.CreateObject("UI_Battle", "BattleMatchListView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_showCtrl = GetControllerAt(0);
            // Child indices 0 to 4 follow the component's child order. m_dragTouch is only cast to
            // GComponent, so any component type fits at index 1.
            m_changeViewButton = (FairyGUI.GButton)GetChildAt(0);
            m_dragTouch = (FairyGUI.GComponent)GetChildAt(1);
            m_number = (FairyGUI.GTextField)GetChildAt(2);
            m_playerList = (FairyGUI.GList)GetChildAt(3);
            m_tipsButton = (FairyGUI.GButton)GetChildAt(4);
        }
    }
}
