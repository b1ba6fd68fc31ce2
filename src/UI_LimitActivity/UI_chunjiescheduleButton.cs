/*
 * Extends GProgressBar, not GButton, and adds a controller and a text field bound by index during
 * construction. The base type's bar handling is kept.
 */
namespace UI_LimitActivity
{
    public class UI_chunjiescheduleButton : FairyGUI.GProgressBar
    {
        public FairyGUI.Controller m_showText;
        public FairyGUI.GTextField m_num;
        public const string URL = "ui://icm5cc7skzrgrbin";

        public static UI_chunjiescheduleButton CreateInstance() 
        {
            return (UI_chunjiescheduleButton)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "chunjiescheduleButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // m_showText is the first controller of the bar component.
            m_showText = GetControllerAt(0);
            // The text field is the fourth child, index 3.
            m_num = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
