/*
 * Binds the six children of the EquipInheritEntryView item to typed fields; one of them is a class
 * from the UI_Public package.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipInheritEntryView component of UI_Equip.
    /// </summary>
    public class UI_EquipInheritEntryView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_consumeList;
        public FairyGUI.GComponent m_item;
        /// <summary>
        /// Cast to UI_Public.UI_ItemPublicFrame, so the child at index 2 must have been created as
        /// that class. If its URL is not registered, it is a plain component and this line throws.
        /// </summary>
        public UI_Public.UI_ItemPublicFrame m_item1;
        public FairyGUI.GList m_refineAttriList1;
        public FairyGUI.GList m_refineAttriList2;
        public FairyGUI.GButton m_upgradeButton;
        public const string URL = "ui://q3eqp8vxnxnjd";

        public static UI_EquipInheritEntryView CreateInstance()
        {
            return (UI_EquipInheritEntryView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipInheritEntryView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_item at index 1 is only a GComponent, so any component is accepted there.
            m_consumeList = (FairyGUI.GList)GetChildAt(0);
            m_item = (FairyGUI.GComponent)GetChildAt(1);
            m_item1 = (UI_Public.UI_ItemPublicFrame)GetChildAt(2);
            m_refineAttriList1 = (FairyGUI.GList)GetChildAt(3);
            m_refineAttriList2 = (FairyGUI.GList)GetChildAt(4);
            m_upgradeButton = (FairyGUI.GButton)GetChildAt(5);
        }
    }
}
