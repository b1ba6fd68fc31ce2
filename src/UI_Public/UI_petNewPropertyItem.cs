/*
 * A GButton subclass that exposes its first controller as m_enementCon so callers can switch its
 * state.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_petNewPropertyItem : GButton
    {
        public Controller m_enementCon;
        public const string URL = "ui://h3h6a5f0vos3bn7";

        public static UI_petNewPropertyItem CreateInstance()
        {
            return (UI_petNewPropertyItem)UIPackage.CreateObject("UI_Public", "petNewPropertyItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Valid only after the base call has read the controllers from the XML.
            m_enementCon = GetControllerAt(0);
        }
    }
}
