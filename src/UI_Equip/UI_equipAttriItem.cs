/*
 * Extends GButton with one child progress bar at index 0; every other part comes from the button
 * base class.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the equipAttriItem component of UI_Equip.
    /// </summary>
    public class UI_equipAttriItem : FairyGUI.GButton
    {
        public FairyGUI.GProgressBar m_attriBar;
        public const string URL = "ui://q3eqp8vxnjhe3";

        public static UI_equipAttriItem CreateInstance()
        {
            return (UI_equipAttriItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "equipAttriItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws InvalidCastException if child 0 in the package is not a progress bar.
            m_attriBar = (FairyGUI.GProgressBar)GetChildAt(0);
        }
    }
}
