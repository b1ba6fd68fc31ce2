/*
 * Binds four children of the LimitActivityLuckyBagTwoView component to public fields: a time text,
 * a GProgressBar, a UI_LuckBagHugRewardBtn and a reward list. The types match
 * LimitActivityLuckyBagView, but here the indices are 2, 3, 4 and 6, one lower than that view's 3,
 * 4, 5 and 7.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityLuckyBagTwoView : GComponent
    {
        public GTextField m_timeTips;
        public GProgressBar m_pointBar;
        public UI_LuckBagHugRewardBtn m_hugRewardBtn;
        public GList m_rewardList;
        public const string URL = "ui://icm5cc7slwu8rbbm";

        public static UI_LimitActivityLuckyBagTwoView CreateInstance()
        {
            return (UI_LimitActivityLuckyBagTwoView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityLuckyBagTwoView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_timeTips = (GTextField) GetChildAt(2);
            m_pointBar = (GProgressBar) GetChildAt(3);
            m_hugRewardBtn = (UI_LuckBagHugRewardBtn) GetChildAt(4);
            m_rewardList = (GList) GetChildAt(6);
        }
    }
}
