/*
 * Binds BindBagItem, whose single child, a loader, is read at index 0 into m_Icon when
 * ConstructFromXML runs.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the BindBagItem component of UI_Bag.
    /// </summary>
    public class UI_BindBagItem : FairyGUI.GComponent
    {
        public FairyGUI.GLoader m_Icon;
        public const string URL = "ui://5iorjarhnz2p0";

        public static UI_BindBagItem CreateInstance()
        {
            // Casts the created object, which requires the URL mapping from UI_BagBinder.
            return (UI_BindBagItem)FairyGUI.UIPackage.CreateObject("UI_Bag", "BindBagItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_Icon = (FairyGUI.GLoader)GetChildAt(0);
        }
    }
}
