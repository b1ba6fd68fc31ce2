/*
 * Exposes one icon loader, the first child of a tips component in the UI_LimitActivity package.
 */
namespace UI_LimitActivity
{
    public class UI_gemTipsItem : FairyGUI.GComponent
    {
        public FairyGUI.GLoader m_itemIcon;
        public const string URL = "ui://icm5cc7slqt0rbcs";

        public static UI_gemTipsItem CreateInstance() 
        {
            return (UI_gemTipsItem)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "gemTipsItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The loader must stay at child 0.
            m_itemIcon = (FairyGUI.GLoader)GetChildAt(0);
        }
    }
}
