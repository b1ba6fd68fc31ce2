/*
 * A smaller variant of UI_MonthlyCardItem with only two controllers, taken by order. Its children
 * are read from indices 5 to 13: two number fields, two icon loaders, a price button and a
 * description label.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_MonthlyCardItem1 : GComponent
    {
        public Controller m_isVip;
        public Controller m_tipsTextCon;
        public GTextField m_addLevelUp;
        public GTextField m_addLevelUp1;
        public GTextField m_diamodNum;
        public GTextField m_diamodNum1;
        public GLoader m_awardIcon;
        public GLoader m_awardIcon1;
        public GButton m_priceButton;
        public GLabel m_privilegeDec;
        public const string URL = "ui://kownytwhutzfr3w";

        public static UI_MonthlyCardItem1 CreateInstance()
        {
            return (UI_MonthlyCardItem1)UIPackage.CreateObject("UI_Privilege", "MonthlyCardItem1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isVip = GetControllerAt(0);
            m_tipsTextCon = GetControllerAt(1);
            m_addLevelUp = (GTextField)GetChildAt(5);
            m_addLevelUp1 = (GTextField)GetChildAt(6);
            // Unlike UI_MonthlyCardItem, both number fields come first, at 8 and 9, and both icon
            // loaders follow at 10 and 11.
            m_diamodNum = (GTextField)GetChildAt(8);
            m_diamodNum1 = (GTextField)GetChildAt(9);
            m_awardIcon = (GLoader)GetChildAt(10);
            m_awardIcon1 = (GLoader)GetChildAt(11);
            m_priceButton = (GButton)GetChildAt(12);
            m_privilegeDec = (GLabel)GetChildAt(13);
        }
    }
}
