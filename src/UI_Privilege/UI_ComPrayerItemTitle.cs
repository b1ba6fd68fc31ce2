/*
 * A GButton subclass that exposes only its first controller, m_Lv, so callers can switch its
 * state.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_ComPrayerItemTitle : GButton
    {
        public Controller m_Lv;
        public const string URL = "ui://kownytwhlwcd16";

        public static UI_ComPrayerItemTitle CreateInstance()
        {
            return (UI_ComPrayerItemTitle)UIPackage.CreateObject("UI_Privilege", "ComPrayerItemTitle");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 exists only after the base call has parsed the XML.
            m_Lv = GetControllerAt(0);
        }
    }
}
