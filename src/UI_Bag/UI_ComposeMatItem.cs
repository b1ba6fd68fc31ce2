/*
 * Binds ComposeMatItem: ConstructFromXML reads its one controller and two children, an item frame
 * and a name text field, by index into fields.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the ComposeMatItem component of UI_Bag.
    /// </summary>
    public class UI_ComposeMatItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_addTweenCtrl;
        public UI_Public.UI_ItemPublicFrame m_item;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://5iorjarhngocj";

        public static UI_ComposeMatItem CreateInstance()
        {
            return (UI_ComposeMatItem)FairyGUI.UIPackage.CreateObject("UI_Bag", "ComposeMatItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller is fetched by controller index 0, which is separate from the child
            // index 0 used on the next line.
            m_addTweenCtrl = GetControllerAt(0);
            m_item = (UI_Public.UI_ItemPublicFrame)GetChildAt(0);
            m_name = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
