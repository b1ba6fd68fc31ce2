/*
 * Binds a UI_Equip button item with one controller, an icon loader, a name field and a child
 * component, each taken by index once the base constructor has run.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the materItem component of UI_Equip.
    /// </summary>
    public class UI_materItem : FairyGUI.GButton
    {
        public FairyGUI.Controller m_isMagic;
        public FairyGUI.GLoader m_itemIcon;
        public FairyGUI.GTextField m_materName;
        public FairyGUI.GComponent m_selectFrame;
        public const string URL = "ui://q3eqp8vxn8m4h";

        public static UI_materItem CreateInstance()
        {
            return (UI_materItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "materItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isMagic = GetControllerAt(0);
            m_itemIcon = (FairyGUI.GLoader)GetChildAt(0);
            m_materName = (FairyGUI.GTextField)GetChildAt(1);
            // Kept as a plain GComponent, so the caller sets its visibility or state through the
            // general GObject API.
            m_selectFrame = (FairyGUI.GComponent)GetChildAt(2);
        }
    }
}
