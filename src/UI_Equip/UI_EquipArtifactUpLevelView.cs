/*
 * Binds the eight children of the EquipArtifactUpLevelView item to typed fields; CreateInstance
 * creates it from the UI_Equip package and ConstructFromXML assigns the fields by position.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipArtifactUpLevelView component of UI_Equip.
    /// </summary>
    public class UI_EquipArtifactUpLevelView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_attriList;
        /// <summary>
        /// m_bg and m_ultimatelyItem are held only as GComponent, so their inner parts must be
        /// looked up through their own children.
        /// </summary>
        public FairyGUI.GComponent m_bg;
        public FairyGUI.GList m_materialList;
        public FairyGUI.GTextField m_scheduleText;
        public FairyGUI.GButton m_tipsButton;
        public FairyGUI.GComponent m_ultimatelyItem;
        public FairyGUI.GTextField m_ultimatelyName;
        public FairyGUI.GButton m_upLevelButton;
        public const string URL = "ui://q3eqp8vxnxdcy";

        public static UI_EquipArtifactUpLevelView CreateInstance()
        {
            return (UI_EquipArtifactUpLevelView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipArtifactUpLevelView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 0 to 7 follow the layout's display order, which here matches the
            // alphabetical order of the fields; reordering children in the layout breaks this
            // mapping.
            m_attriList = (FairyGUI.GList)GetChildAt(0);
            m_bg = (FairyGUI.GComponent)GetChildAt(1);
            m_materialList = (FairyGUI.GList)GetChildAt(2);
            m_scheduleText = (FairyGUI.GTextField)GetChildAt(3);
            m_tipsButton = (FairyGUI.GButton)GetChildAt(4);
            m_ultimatelyItem = (FairyGUI.GComponent)GetChildAt(5);
            m_ultimatelyName = (FairyGUI.GTextField)GetChildAt(6);
            m_upLevelButton = (FairyGUI.GButton)GetChildAt(7);
        }
    }
}
