/*
 * Exposes one image child of a button in the UI_LimitActivity package, bound at construction time.
 */
namespace UI_LimitActivity
{
    public class UI_SelectedButton : FairyGUI.GButton
    {
        public FairyGUI.GImage m_duiHao;
        public const string URL = "ui://icm5cc7sr9wfrbg8";

        public static UI_SelectedButton CreateInstance() 
        {
            return (UI_SelectedButton)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "SelectedButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Child 2 is bound; children 0 and 1 have no field here.
            m_duiHao = (FairyGUI.GImage)GetChildAt(2);
        }
    }
}
