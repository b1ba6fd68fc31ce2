/*
 * Exposes one nested button, the first child of a material button in the UI_LimitActivity package.
 */
namespace UI_LimitActivity
{
    public class UI_guoqingMaNianMaterItem : FairyGUI.GButton
    {
        public FairyGUI.GButton m_item;
        public const string URL = "ui://icm5cc7sdgigrbfo";

        public static UI_guoqingMaNianMaterItem CreateInstance() 
        {
            return (UI_guoqingMaNianMaterItem)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "guoqingMaNianMaterItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The inner button is child 0, and the cast needs it to be a GButton.
            m_item = (FairyGUI.GButton)GetChildAt(0);
        }
    }
}
