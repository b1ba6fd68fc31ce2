/*
 * Binds the four children of the EquipResetView item, three lists and a button, to typed fields by
 * position.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipResetView component of UI_Equip.
    /// </summary>
    public class UI_EquipResetView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_consumeList;
        public FairyGUI.GList m_materialsList;
        public FairyGUI.GList m_skillList;
        public FairyGUI.GButton m_upgradeButton;
        public const string URL = "ui://q3eqp8vxnadoz";

        public static UI_EquipResetView CreateInstance()
        {
            return (UI_EquipResetView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipResetView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The three GList children come first, at 0 to 2. Reordering among them swaps fields
            // with no cast error, while moving the button into that range throws.
            m_consumeList = (FairyGUI.GList)GetChildAt(0);
            m_materialsList = (FairyGUI.GList)GetChildAt(1);
            m_skillList = (FairyGUI.GList)GetChildAt(2);
            m_upgradeButton = (FairyGUI.GButton)GetChildAt(3);
        }
    }
}
