/*
 * Binds the five children of the EquipGemInlayView item to typed fields by position. The same
 * fields and indices appear in UI_EquipEdgeGemInlayView, which is a separate item with its own
 * URL.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipGemInlayView component of UI_Equip.
    /// </summary>
    public class UI_EquipGemInlayView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_cancelButton;
        public FairyGUI.GList m_consumeList;
        public FairyGUI.GList m_gemList;
        public FairyGUI.GList m_materialsList;
        public FairyGUI.GButton m_retainButton;
        public const string URL = "ui://q3eqp8vxnt5a4";

        public static UI_EquipGemInlayView CreateInstance()
        {
            return (UI_EquipGemInlayView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipGemInlayView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // No controllers are read, so only the child order matters, and a new first child
            // would shift all five indices.
            m_cancelButton = (FairyGUI.GButton)GetChildAt(0);
            m_consumeList = (FairyGUI.GList)GetChildAt(1);
            m_gemList = (FairyGUI.GList)GetChildAt(2);
            m_materialsList = (FairyGUI.GList)GetChildAt(3);
            m_retainButton = (FairyGUI.GButton)GetChildAt(4);
        }
    }
}
