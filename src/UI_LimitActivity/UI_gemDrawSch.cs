/*
 * Extends GProgressBar with one text field, bound by index during construction.
 */
namespace UI_LimitActivity
{
    public class UI_gemDrawSch : FairyGUI.GProgressBar
    {
        public FairyGUI.GTextField m_num;
        public const string URL = "ui://icm5cc7sqvyirbco";

        public static UI_gemDrawSch CreateInstance() 
        {
            return (UI_gemDrawSch)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "gemDrawSch");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The text field is the fourth child, index 3; the bar's other children have no field
            // here.
            m_num = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
