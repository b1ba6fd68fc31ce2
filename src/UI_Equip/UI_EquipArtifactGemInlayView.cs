/*
 * Binding for EquipArtifactGemInlayView: cancel and retain buttons and consume, gem and material
 * lists, bound from children 0 to 4.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipArtifactGemInlayView component of UI_Equip.
    /// </summary>
    public class UI_EquipArtifactGemInlayView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_cancelButton;
        public FairyGUI.GList m_consumeList;
        public FairyGUI.GList m_gemList;
        public FairyGUI.GList m_materialsList;
        public FairyGUI.GButton m_retainButton;
        public const string URL = "ui://q3eqp8vxn0eh5";

        public static UI_EquipArtifactGemInlayView CreateInstance()
        {
            return (UI_EquipArtifactGemInlayView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipArtifactGemInlayView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // With no controllers and only stock FairyGUI types, these casts depend solely on the
            // package keeping each child's type and position. A list and a button trading places
            // makes the cast throw.
            m_cancelButton = (FairyGUI.GButton)GetChildAt(0);
            m_consumeList = (FairyGUI.GList)GetChildAt(1);
            m_gemList = (FairyGUI.GList)GetChildAt(2);
            m_materialsList = (FairyGUI.GList)GetChildAt(3);
            m_retainButton = (FairyGUI.GButton)GetChildAt(4);
        }
    }
}
