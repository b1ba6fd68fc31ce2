/*
 * Binds ComposeItem: ConstructFromXML reads a UI_Public.UI_ItemPublicFrame, a name text field and
 * a red-point component from children 0 to 2.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the ComposeItem component of UI_Bag.
    /// </summary>
    public class UI_ComposeItem : FairyGUI.GComponent
    {
        public UI_Public.UI_ItemPublicFrame m_item;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GComponent m_redpoint;
        public const string URL = "ui://5iorjarhnrj8r";

        public static UI_ComposeItem CreateInstance()
        {
            return (UI_ComposeItem)FairyGUI.UIPackage.CreateObject("UI_Bag", "ComposeItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // This cast requires UI_ItemPublicFrame to be registered for the child's package item;
            // a plain component throws InvalidCastException here.
            m_item = (UI_Public.UI_ItemPublicFrame)GetChildAt(0);
            m_name = (FairyGUI.GTextField)GetChildAt(1);
            m_redpoint = (FairyGUI.GComponent)GetChildAt(2);
        }
    }
}
