/*
 * Binds two text fields of a UI_Equip item, the name at child 0 and the number at child 1, after
 * the base constructor has built the children.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the upLevelSucceedAttriItem component of UI_Equip.
    /// </summary>
    public class UI_upLevelSucceedAttriItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_attriName;
        public FairyGUI.GTextField m_attriNum;
        public const string URL = "ui://q3eqp8vxnh3bx";

        public static UI_upLevelSucceedAttriItem CreateInstance()
        {
            return (UI_upLevelSucceedAttriItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "upLevelSucceedAttriItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // A non-text child at either index makes these casts throw InvalidCastException.
            m_attriName = (FairyGUI.GTextField)GetChildAt(0);
            m_attriNum = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
