/*
 * Binds a card item with four controllers, three number text fields each with an icon loader, two
 * level-up text fields, a price button and a description label. Everything is looked up by index
 * once the base call has built the component.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_MonthlyCardItem : GComponent
    {
        public Controller m_isVip;
        public Controller m_tipsTextCon;
        public Controller m_isActivityCardCon;
        public Controller m_isMaxLevel;
        public GTextField m_diamodNum1;
        public GLoader m_awardIcon1;
        public GTextField m_diamodNum2;
        public GLoader m_awardIcon2;
        public GTextField m_addLevelUp;
        public GTextField m_addLevelUp1;
        public GTextField m_diamodNum;
        public GLoader m_awardIcon;
        public GButton m_priceButton;
        public GLabel m_privilegeDec;
        public const string URL = "ui://kownytwhgj71r1i";

        public static UI_MonthlyCardItem CreateInstance()
        {
            return (UI_MonthlyCardItem)UIPackage.CreateObject("UI_Privilege", "MonthlyCardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isVip = GetControllerAt(0);
            m_tipsTextCon = GetControllerAt(1);
            m_isActivityCardCon = GetControllerAt(2);
            m_isMaxLevel = GetControllerAt(3);
            // Each m_diamodNum field is followed by its m_awardIcon loader at the next index: 7
            // and 8, 14 and 15, then 20 and 21.
            m_diamodNum1 = (GTextField)GetChildAt(7);
            m_awardIcon1 = (GLoader)GetChildAt(8);
            m_diamodNum2 = (GTextField)GetChildAt(14);
            m_awardIcon2 = (GLoader)GetChildAt(15);
            m_addLevelUp = (GTextField)GetChildAt(17);
            m_addLevelUp1 = (GTextField)GetChildAt(18);
            m_diamodNum = (GTextField)GetChildAt(20);
            m_awardIcon = (GLoader)GetChildAt(21);
            // Children 0 to 6, 9 to 13, 16, 19 and 23 get no field; reordering the package layout
            // shifts every index here.
            m_priceButton = (GButton)GetChildAt(22);
            m_privilegeDec = (GLabel)GetChildAt(24);
        }
    }
}
