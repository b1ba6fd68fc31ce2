/*
 * Has the same fields as UI_signInAwardItem, bound to the signInAwardThreeItem resource. Apart
 * from the resource name and URL, the one difference is that m_itemAward comes from child 2 rather
 * than child 3.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_signInAwardThreeItem : GButton
    {
        public Controller m_SignInIcon;
        public Controller m_isShowDouble;
        public GLoader m_Icon;
        public GButton m_itemAward;

        public const string URL = "ui://icm5cc7szh3vrbbl";

        public static UI_signInAwardThreeItem CreateInstance()
        {
            return (UI_signInAwardThreeItem)UIPackage.CreateObject("UI_LimitActivity", "signInAwardThreeItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_SignInIcon = GetControllerAt(0);
            m_isShowDouble = GetControllerAt(1);
            m_Icon = (GLoader)GetChildAt(0);
            // Index 2 matches UI_signInAwardTwoItem, but each class binds its own component, so a
            // child-order change in one needs updating only there.
            m_itemAward = (GButton)GetChildAt(2);
        }
    }
}
