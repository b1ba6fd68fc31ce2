/*
 * Binds a UI_Equip item made of a loader, a UI_Public item frame and one controller, all looked up
 * by index once the base constructor has built the component.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the artifactIdentifyAwardItem component of UI_Equip.
    /// </summary>
    public class UI_artifactIdentifyAwardItem : FairyGUI.GComponent
    {
        public FairyGUI.GLoader m_ani;
        public UI_Public.UI_ItemPublicFrame m_item;
        public FairyGUI.Controller m_itemAniCon;
        public const string URL = "ui://q3eqp8vxn04fr";

        public static UI_artifactIdentifyAwardItem CreateInstance()
        {
            return (UI_artifactIdentifyAwardItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "artifactIdentifyAwardItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_itemAniCon = GetControllerAt(0);
            m_ani = (FairyGUI.GLoader)GetChildAt(0);
            // Child 1 must be a UI_Public.UI_ItemPublicFrame in the package, or this cast throws
            // InvalidCastException.
            m_item = (UI_Public.UI_ItemPublicFrame)GetChildAt(1);
        }
    }
}
