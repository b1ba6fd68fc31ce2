/*
 * A GButton subclass exposing its second controller as m_isHot and the loader at child 0 as m_bg.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_petTypeNameButton : GButton
    {
        public Controller m_isHot;
        public GLoader m_bg;
        public const string URL = "ui://h3h6a5f0sf4b11n";

        public static UI_petTypeNameButton CreateInstance()
        {
            return (UI_petTypeNameButton)UIPackage.CreateObject("UI_Public", "petTypeNameButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 gets no field, so the lookup starts at index 1.
            m_isHot = GetControllerAt(1);
            m_bg = (GLoader)GetChildAt(0);
        }
    }
}
