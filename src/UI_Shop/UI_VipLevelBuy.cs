/*
 * Binds the UI_Shop VipLevelBuy component: CreateInstance builds it from the package, and
 * ConstructFromXML fills m_title.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the VipLevelBuy component of UI_Shop.
    /// </summary>
    public class UI_VipLevelBuy : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://u7shq2panns3l";

        public static UI_VipLevelBuy CreateInstance()
        {
            return (UI_VipLevelBuy)FairyGUI.UIPackage.CreateObject("UI_Shop", "VipLevelBuy");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 must be a text field, or this cast throws.
            m_title = (FairyGUI.GTextField)GetChildAt(0);
        }
    }
}
