/*
 * Binds the eight children of the EquipCompoundView item, which has no controllers, to typed
 * fields by position.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipCompoundView component of UI_Equip.
    /// </summary>
    public class UI_EquipCompoundView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_AutoButton;
        public FairyGUI.GButton m_bagFunctionBtn;
        public FairyGUI.GList m_consumeList;
        /// <summary>
        /// This equipment list is a GTree, not a GList, so callers work with tree nodes rather than
        /// plain list items.
        /// </summary>
        public FairyGUI.GTree m_equipList;
        /// <summary>
        /// Unlike the m_item of the refine views, this one is a GButton, and the cast at index 4
        /// throws if the layout holds a plain component there.
        /// </summary>
        public FairyGUI.GButton m_item;
        public FairyGUI.GList m_materialsList;
        public FairyGUI.GButton m_selectButton;
        public FairyGUI.GButton m_smithingButton;
        public const string URL = "ui://q3eqp8vxn5373";

        public static UI_EquipCompoundView CreateInstance()
        {
            return (UI_EquipCompoundView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipCompoundView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_AutoButton = (FairyGUI.GButton)GetChildAt(0);
            m_bagFunctionBtn = (FairyGUI.GButton)GetChildAt(1);
            m_consumeList = (FairyGUI.GList)GetChildAt(2);
            m_equipList = (FairyGUI.GTree)GetChildAt(3);
            m_item = (FairyGUI.GButton)GetChildAt(4);
            m_materialsList = (FairyGUI.GList)GetChildAt(5);
            m_selectButton = (FairyGUI.GButton)GetChildAt(6);
            m_smithingButton = (FairyGUI.GButton)GetChildAt(7);
        }
    }
}
