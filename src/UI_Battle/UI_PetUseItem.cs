/*
 * Typed binding for the PetUseItem component. After the base build it stores a text field at child
 * 1 and a nested UI_Public.UI_ItemPublicFrame at child 0, which casts only if that class was
 * registered for its URL.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the PetUseItem component of UI_Battle.
    /// </summary>
    public class UI_PetUseItem : FairyGUI.GComponent
    {
        public UI_Public.UI_ItemPublicFrame m_item;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://z3vqi2mxn23i6";

        public static UI_PetUseItem CreateInstance()
        {
            return (UI_PetUseItem)FairyGUI.UIPackage.CreateObject("UI_Battle", "PetUseItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_item = (UI_Public.UI_ItemPublicFrame)GetChildAt(0);
            m_name = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
