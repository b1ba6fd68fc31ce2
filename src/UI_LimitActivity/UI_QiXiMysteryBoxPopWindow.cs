/*
 * Exposes the close button and two text fields of a popup in the UI_LimitActivity package, bound
 * by child index during construction.
 */
namespace UI_LimitActivity
{
    public class UI_QiXiMysteryBoxPopWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeButton;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GTextField m_descText;
        public const string URL = "ui://icm5cc7s8su7rbea";

        public static UI_QiXiMysteryBoxPopWindow CreateInstance() 
        {
            return (UI_QiXiMysteryBoxPopWindow)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "QiXiMysteryBoxPopWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The close button is child 2, and the text fields are children 7 and 8. Children 0, 1
            // and 3 to 6 have no field, so the bound children must keep those positions.
            m_closeButton = (FairyGUI.GButton)GetChildAt(2);
            m_name = (FairyGUI.GTextField)GetChildAt(7);
            m_descText = (FairyGUI.GTextField)GetChildAt(8);
        }
    }
}
