/*
 * Typed binding for the BattleMatchListWindow component, whose only bound child is a
 * UI_BattleMatchListView. The cast at index 0 throws unless that view's extension was registered
 * first, as BindAll does.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the BattleMatchListWindow component of UI_Battle.
    /// </summary>
    public class UI_BattleMatchListWindow : FairyGUI.GComponent
    {
        public UI_BattleMatchListView m_matchView;
        public const string URL = "ui://z3vqi2mxnb9t2";

        public static UI_BattleMatchListWindow CreateInstance()
        {
            return (UI_BattleMatchListWindow)FairyGUI.UIPackage.CreateObject("UI_Battle", "BattleMatchListWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_matchView = (UI_BattleMatchListView)GetChildAt(0);
        }
    }
}
