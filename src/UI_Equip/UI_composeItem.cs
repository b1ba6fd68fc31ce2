/*
 * Binds the composeItem component: two controllers, then a generic component and two text fields,
 * each read by its index after the base class finishes construction.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the composeItem component of UI_Equip.
    /// </summary>
    public class UI_composeItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_featureState;
        public FairyGUI.Controller m_isPullOnCon;
        public FairyGUI.GComponent m_item;
        public FairyGUI.GTextField m_level;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://q3eqp8vxn89pt";

        public static UI_composeItem CreateInstance()
        {
            return (UI_composeItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "composeItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_featureState = GetControllerAt(0);
            m_isPullOnCon = GetControllerAt(1);
            // Child 0 is kept as a plain GComponent, so anything inside it has to be reached
            // through its own GetChild calls.
            m_item = (FairyGUI.GComponent)GetChildAt(0);
            m_level = (FairyGUI.GTextField)GetChildAt(1);
            m_name = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
