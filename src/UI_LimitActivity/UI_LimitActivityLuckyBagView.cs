/*
 * Binds four children of the LimitActivityLuckyBagView component to public fields at child indices
 * 3, 4, 5 and 7, leaving children 0 to 2 and 6 unbound. CreateInstance builds the component from
 * the UI_LimitActivity package and casts it to this class, which throws if an object of another
 * type is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityLuckyBagView : GComponent
    {
        public GTextField m_timeTips;
        public GProgressBar m_pointBar;
        public UI_LuckBagHugRewardBtn m_hugRewardBtn;
        public GList m_rewardList;
        public const string URL = "ui://icm5cc7sx85nb62";

        public static UI_LimitActivityLuckyBagView CreateInstance()
        {
            return (UI_LimitActivityLuckyBagView) UIPackage.CreateObject("UI_LimitActivity", "LimitActivityLuckyBagView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_timeTips = (GTextField) GetChildAt(3);
            m_pointBar = (GProgressBar) GetChildAt(4);
            m_hugRewardBtn = (UI_LuckBagHugRewardBtn) GetChildAt(5);
            m_rewardList = (GList) GetChildAt(7);
        }
    }
}
