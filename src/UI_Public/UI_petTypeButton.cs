/*
 * A GButton subclass exposing three controllers at indices 1 to 3 and two loaders at children 0
 * and 3, so callers can switch its states and set its icons.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_petTypeButton : GButton
    {
        public Controller m_isHotCon;
        public Controller m_isShowHead;
        public Controller m_expanded;
        public GLoader m_Di;
        public GLoader m_isHot;
        public const string URL = "ui://h3h6a5f0sf4b10i";

        public static UI_petTypeButton CreateInstance()
        {
            return (UI_petTypeButton)UIPackage.CreateObject("UI_Public", "petTypeButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 has no field; the named ones start at index 1.
            m_isHotCon = GetControllerAt(1);
            m_isShowHead = GetControllerAt(2);
            m_expanded = GetControllerAt(3);
            m_Di = (GLoader)GetChildAt(0);
            m_isHot = (GLoader)GetChildAt(3);
        }
    }
}
