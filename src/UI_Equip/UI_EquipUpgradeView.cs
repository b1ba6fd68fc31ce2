/*
 * Binds a UI_Equip package component to typed fields: CreateInstance asks the package for the
 * item, and when FairyGUI builds it, ConstructFromXML fills each field from the child at a fixed
 * index.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipUpgradeView component of UI_Equip.
    /// </summary>
    public class UI_EquipUpgradeView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_consumeList;
        public FairyGUI.GButton m_equipResultItem;
        public FairyGUI.GList m_materialsList;
        public FairyGUI.GTextField m_successRateText;
        public FairyGUI.GButton m_upgradeButton;
        public const string URL = "ui://q3eqp8vxnsjos";

        public static UI_EquipUpgradeView CreateInstance()
        {
            // The cast only succeeds if this class is registered with FairyGUI's UIObjectFactory
            // for the item; otherwise CreateObject builds a plain component and the cast throws.
            return (UI_EquipUpgradeView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipUpgradeView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 0 to 4 must match the child order in the package item; a moved or retyped
            // child makes its cast throw.
            m_consumeList = (FairyGUI.GList)GetChildAt(0);
            m_equipResultItem = (FairyGUI.GButton)GetChildAt(1);
            m_materialsList = (FairyGUI.GList)GetChildAt(2);
            m_successRateText = (FairyGUI.GTextField)GetChildAt(3);
            m_upgradeButton = (FairyGUI.GButton)GetChildAt(4);
        }
    }
}
