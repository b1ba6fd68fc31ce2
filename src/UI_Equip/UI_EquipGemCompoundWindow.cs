/*
 * Binds the seven children of the EquipGemCompoundWindow item, which has no controllers, to typed
 * fields, each fetched by GetChildAt at its layout index.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipGemCompoundWindow component of UI_Equip.
    /// </summary>
    public class UI_EquipGemCompoundWindow : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_attri;
        /// <summary>
        /// m_bg is kept as a bare GComponent, so any component fits at index 1, while the other six
        /// casts require exact classes.
        /// </summary>
        public FairyGUI.GComponent m_bg;
        public FairyGUI.GButton m_compoundButton;
        public FairyGUI.GList m_consumeList;
        public FairyGUI.GList m_materialsList;
        public FairyGUI.GButton m_showItemButton;
        public FairyGUI.GButton m_tipsButton;
        public const string URL = "ui://q3eqp8vxnl0hy";

        public static UI_EquipGemCompoundWindow CreateInstance()
        {
            return (UI_EquipGemCompoundWindow)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipGemCompoundWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_attri = (FairyGUI.GTextField)GetChildAt(0);
            m_bg = (FairyGUI.GComponent)GetChildAt(1);
            m_compoundButton = (FairyGUI.GButton)GetChildAt(2);
            m_consumeList = (FairyGUI.GList)GetChildAt(3);
            m_materialsList = (FairyGUI.GList)GetChildAt(4);
            // Both buttons sit at the end of the child order, at 5 and 6; a layout with fewer than
            // seven children makes GetChildAt throw before they are set.
            m_showItemButton = (FairyGUI.GButton)GetChildAt(5);
            m_tipsButton = (FairyGUI.GButton)GetChildAt(6);
        }
    }
}
