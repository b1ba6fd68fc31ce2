/*
 * Has the same four fields and indices as UI_petTypeThreeButton but is created from the separate
 * package item petTypeTwoButton.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_petTypeTwoButton : GButton
    {
        public Controller m_isHotCon;
        public Controller m_isShowHead;
        public GLoader m_Di;
        public GLoader m_isHot;
        public const string URL = "ui://h3h6a5f0gv0d155";

        public static UI_petTypeTwoButton CreateInstance()
        {
            return (UI_petTypeTwoButton)UIPackage.CreateObject("UI_Public", "petTypeTwoButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and children 1 and 2 get no field; changing their order in the package
            // shifts these lookups.
            m_isHotCon = GetControllerAt(1);
            m_isShowHead = GetControllerAt(2);
            m_Di = (GLoader)GetChildAt(0);
            m_isHot = (GLoader)GetChildAt(3);
        }
    }
}
