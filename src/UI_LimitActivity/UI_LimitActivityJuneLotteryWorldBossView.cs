/*
 * Binds the LimitActivityJuneLotteryWorldBossView component to the same twelve fields, types and
 * child indices as LimitActivityJuneLotteryWorldBossLimitView. Only the class, the component name
 * and the URL differ. ConstructFromXML fills the fields by position once the children exist, so
 * they are null until then.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityJuneLotteryWorldBossView : GComponent
    {
        public GTextField m_txt_time;
        public GButton m_lotteryBtn;
        public GList m_boxList;
        public UI_scheduleButton1 m_bar;
        public GButton m_lotteryTenBtn;
        public GLoader m_itemIcon1;
        public GTextField m_oneNumber;
        public GLoader m_itemIcon2;
        public GTextField m_TenNumber;
        public UI_LotteryRewards1 m_reward;
        public GButton m_toggleAni;
        public UI_CntGetRewardItem m_cnt_get_reward;
        public const string URL = "ui://icm5cc7sl5ymrbh1";

        /// <summary>
        /// UIPackage builds the component named here, not the one the URL constant points to. The
        /// cast then throws if the built object is not of this class.
        /// </summary>
        public static UI_LimitActivityJuneLotteryWorldBossView CreateInstance()
        {
            return (UI_LimitActivityJuneLotteryWorldBossView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityJuneLotteryWorldBossView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_time = (GTextField) GetChildAt(3);
            m_lotteryBtn = (GButton) GetChildAt(4);
            m_boxList = (GList) GetChildAt(6);
            m_bar = (UI_scheduleButton1) GetChildAt(7);
            m_lotteryTenBtn = (GButton) GetChildAt(8);
            m_itemIcon1 = (GLoader) GetChildAt(10);
            m_oneNumber = (GTextField) GetChildAt(11);
            m_itemIcon2 = (GLoader) GetChildAt(13);
            m_TenNumber = (GTextField) GetChildAt(14);
            m_reward = (UI_LotteryRewards1) GetChildAt(16);
            m_toggleAni = (GButton) GetChildAt(17);
            m_cnt_get_reward = (UI_CntGetRewardItem) GetChildAt(19);
        }
    }
}
