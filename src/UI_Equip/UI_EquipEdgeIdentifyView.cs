/*
 * Binds the five children of the EquipEdgeIdentifyView item, which has no controllers, to typed
 * fields in the order the layout lists them.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipEdgeIdentifyView component of UI_Equip.
    /// </summary>
    public class UI_EquipEdgeIdentifyView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_consumeList;
        public FairyGUI.GButton m_item1;
        public FairyGUI.GButton m_item2;
        public FairyGUI.GButton m_smithingButton;
        public FairyGUI.GTextField m_successRateText;
        public const string URL = "ui://q3eqp8vxnczrk";

        public static UI_EquipEdgeIdentifyView CreateInstance()
        {
            return (UI_EquipEdgeIdentifyView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipEdgeIdentifyView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_consumeList = (FairyGUI.GList)GetChildAt(0);
            // m_item1 and m_item2 come from adjacent indices 1 and 2. Swapping them in the layout
            // swaps which field each one lands in, with no cast error, because both are buttons.
            m_item1 = (FairyGUI.GButton)GetChildAt(1);
            m_item2 = (FairyGUI.GButton)GetChildAt(2);
            m_smithingButton = (FairyGUI.GButton)GetChildAt(3);
            m_successRateText = (FairyGUI.GTextField)GetChildAt(4);
        }
    }
}
