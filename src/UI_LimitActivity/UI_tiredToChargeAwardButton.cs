/*
 * Binds a tiredToChargeAwardButton's m_getStateCon and m_ctrl_price_type controllers. It also
 * binds, from children 1, 2, 5 and 6, the schedule and add-up texts, a get button and the
 * m_awardList GList.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_tiredToChargeAwardButton : GButton
    {
        public Controller m_getStateCon;
        public Controller m_ctrl_price_type;
        public GTextField m_scheduleText;
        public GButton m_getButton;
        public GTextField m_addUpText;
        public GList m_awardList;

        public const string URL = "ui://icm5cc7smk8zrb8u";

        public static UI_tiredToChargeAwardButton CreateInstance()
        {
            return (UI_tiredToChargeAwardButton)UIPackage.CreateObject("UI_LimitActivity", "tiredToChargeAwardButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_getStateCon = GetControllerAt(0);
            m_ctrl_price_type = GetControllerAt(1);
            // Children 0, 3 and 4 are left unbound. The GList cast on child 6 throws
            // InvalidCastException if the child order changes.
            m_scheduleText = (GTextField)GetChildAt(1);
            m_getButton = (GButton)GetChildAt(2);
            m_addUpText = (GTextField)GetChildAt(5);
            m_awardList = (GList)GetChildAt(6);
        }
    }
}
