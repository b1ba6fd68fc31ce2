/*
 * A GButton subclass exposing two controllers, an inner button at child 0 and the first
 * transition. Callers can switch its states and play m_t0 without looking them up.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_GiftRewardItem : GButton
    {
        public Controller m_select;
        public Controller m_ctrl_red;
        public GButton m_item;
        public Transition m_t0;
        public const string URL = "ui://kownytwh8lkff";

        public static UI_GiftRewardItem CreateInstance()
        {
            return (UI_GiftRewardItem)UIPackage.CreateObject("UI_Privilege", "GiftRewardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_select = GetControllerAt(0);
            m_ctrl_red = GetControllerAt(1);
            m_item = (GButton)GetChildAt(0);
            // Transitions are indexed apart from children and controllers.
            m_t0 = GetTransitionAt(0);
        }
    }
}
