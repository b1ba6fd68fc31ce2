/*
 * A GButton subclass exposing its second controller as m_petGrowUpStateCon; the first one is left
 * without a field.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_petBloodTypeButton : GButton
    {
        public Controller m_petGrowUpStateCon;
        public const string URL = "ui://h3h6a5f05lzpz8";

        public static UI_petBloodTypeButton CreateInstance()
        {
            return (UI_petBloodTypeButton)UIPackage.CreateObject("UI_Public", "petBloodTypeButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Needs at least two controllers in the package layout, or this index lookup throws.
            m_petGrowUpStateCon = GetControllerAt(1);
        }
    }
}
