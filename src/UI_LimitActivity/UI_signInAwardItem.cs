/*
 * Wraps a signInAwardItem button with two controllers, m_SignInIcon and m_isShowDouble. It also
 * binds an icon loader at child 0 and the m_itemAward button at child 3.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_signInAwardItem : GButton
    {
        public Controller m_SignInIcon;
        public Controller m_isShowDouble;
        public GLoader m_Icon;
        public GButton m_itemAward;

        public const string URL = "ui://icm5cc7sgj71rb8y";

        public static UI_signInAwardItem CreateInstance()
        {
            return (UI_signInAwardItem)UIPackage.CreateObject("UI_LimitActivity", "signInAwardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_SignInIcon = GetControllerAt(0);
            m_isShowDouble = GetControllerAt(1);
            m_Icon = (GLoader)GetChildAt(0);
            // The award button sits at index 3 here, whereas the Two and Three variants read it
            // from index 2.
            m_itemAward = (GButton)GetChildAt(3);
        }
    }
}
