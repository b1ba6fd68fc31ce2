/*
 * Binds the first transition of a cell component in the UI_LimitActivity package, so callers can
 * play it through m_cellAni.
 */
namespace UI_LimitActivity
{
    public class UI_cellItem : FairyGUI.GComponent
    {
        public FairyGUI.Transition m_cellAni;
        public const string URL = "ui://icm5cc7sqvyirbcl";

        public static UI_cellItem CreateInstance() 
        {
            return (UI_cellItem)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "cellItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Transitions are indexed separately from children, so index 0 here is the component's
            // first transition.
            m_cellAni = GetTransitionAt(0);
        }
    }
}
