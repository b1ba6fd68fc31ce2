/*
 * Exposes the close button, the pet list and two action buttons of a selection window in the
 * UI_LimitActivity package. Each is bound by child index right after the base type processes the
 * XML.
 */
namespace UI_LimitActivity
{
    public class UI_PetDisPatchSelectWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GList m_petList;
        public FairyGUI.GButton m_downBtn;
        public FairyGUI.GButton m_confirmBtn;
        public const string URL = "ui://icm5cc7st1f8b5e";

        public static UI_PetDisPatchSelectWindow CreateInstance() 
        {
            return (UI_PetDisPatchSelectWindow)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "PetDisPatchSelectWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Children 0, 1, 3 and 4 have no field. The bound children sit at 2, 5, 6 and 7, so
            // the layout must keep that order.
            m_closeBtn = (FairyGUI.GButton)GetChildAt(2);
            // Only the list itself is bound; its items are not bound here.
            m_petList = (FairyGUI.GList)GetChildAt(5);
            m_downBtn = (FairyGUI.GButton)GetChildAt(6);
            m_confirmBtn = (FairyGUI.GButton)GetChildAt(7);
        }
    }
}
