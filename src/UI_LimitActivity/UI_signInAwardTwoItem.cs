/*
 * Mirrors UI_signInAwardThreeItem field for field and differs only in resource name and URL. Both
 * read the same controller and child indices.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_signInAwardTwoItem : GButton
    {
        public Controller m_SignInIcon;
        public Controller m_isShowDouble;
        public GLoader m_Icon;
        public GButton m_itemAward;

        public const string URL = "ui://icm5cc7szh3vrbbh";

        public static UI_signInAwardTwoItem CreateInstance()
        {
            return (UI_signInAwardTwoItem)UIPackage.CreateObject("UI_LimitActivity", "signInAwardTwoItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_SignInIcon = GetControllerAt(0);
            m_isShowDouble = GetControllerAt(1);
            m_Icon = (GLoader)GetChildAt(0);
            // m_itemAward is child 2; child 1 is left unbound between the icon and the button.
            m_itemAward = (GButton)GetChildAt(2);
        }
    }
}
