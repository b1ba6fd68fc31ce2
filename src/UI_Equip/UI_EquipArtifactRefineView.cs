/*
 * Exposes the parts of the EquipArtifactRefineView package item as typed fields: one controller
 * plus twelve children, each taken by position. Its fields and indices match UI_EquipRefineView,
 * but it is a separate item with its own URL, so layout edits in one do not reach the other.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipArtifactRefineView component of UI_Equip.
    /// </summary>
    public class UI_EquipArtifactRefineView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_cancelButton;
        public FairyGUI.GList m_consumeList;
        public FairyGUI.Controller m_isUpgradeCon;
        public FairyGUI.GComponent m_item;
        public FairyGUI.GList m_luckyList;
        public FairyGUI.GList m_luckySelectList;
        public FairyGUI.GList m_materialsList;
        public FairyGUI.GList m_refineAttriList1;
        public FairyGUI.GList m_refineAttriList2;
        public FairyGUI.GTextField m_refineTips;
        public FairyGUI.GTextField m_refineTips1;
        public FairyGUI.GButton m_retainButton;
        public FairyGUI.GButton m_upgradeButton;
        public const string URL = "ui://q3eqp8vxn2u0w";

        public static UI_EquipArtifactRefineView CreateInstance()
        {
            return (UI_EquipArtifactRefineView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipArtifactRefineView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The single controller is index 0 in the controller list, and the children are
            // indexed separately from 0 to 11.
            m_isUpgradeCon = GetControllerAt(0);
            m_cancelButton = (FairyGUI.GButton)GetChildAt(0);
            m_consumeList = (FairyGUI.GList)GetChildAt(1);
            // Typed only as GComponent, so any component fits at index 2, while the other casts
            // throw if their child is of a different class.
            m_item = (FairyGUI.GComponent)GetChildAt(2);
            m_luckyList = (FairyGUI.GList)GetChildAt(3);
            m_luckySelectList = (FairyGUI.GList)GetChildAt(4);
            m_materialsList = (FairyGUI.GList)GetChildAt(5);
            m_refineAttriList1 = (FairyGUI.GList)GetChildAt(6);
            m_refineAttriList2 = (FairyGUI.GList)GetChildAt(7);
            m_refineTips = (FairyGUI.GTextField)GetChildAt(8);
            m_refineTips1 = (FairyGUI.GTextField)GetChildAt(9);
            m_retainButton = (FairyGUI.GButton)GetChildAt(10);
            m_upgradeButton = (FairyGUI.GButton)GetChildAt(11);
        }
    }
}
