/*
 * Same fields and indices as UI_petTypeButton without m_expanded: two controllers at indices 1 and
 * 2, and loaders at children 0 and 3.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_petTypeThreeButton : GButton
    {
        public Controller m_isHotCon;
        public Controller m_isShowHead;
        public GLoader m_Di;
        public GLoader m_isHot;
        public const string URL = "ui://h3h6a5f0j2l3b8h";

        public static UI_petTypeThreeButton CreateInstance()
        {
            return (UI_petTypeThreeButton)UIPackage.CreateObject("UI_Public", "petTypeThreeButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 gets no field; children 1 and 2 are also skipped.
            m_isHotCon = GetControllerAt(1);
            m_isShowHead = GetControllerAt(2);
            m_Di = (GLoader)GetChildAt(0);
            m_isHot = (GLoader)GetChildAt(3);
        }
    }
}
