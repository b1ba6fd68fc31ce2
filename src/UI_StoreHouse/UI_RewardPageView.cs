/*
 * The reward page, which UI_StoreHouseWindow embeds as child 4. It binds a page controller, a page
 * list, sort, throw, get and one-key-get buttons, and reward-bag and bag lists by position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_StoreHouse
{
    public class UI_RewardPageView : GComponent
    {
        public Controller m_pageCtrl;
        public GList m_pageList;
        public GButton m_sortBtn;
        public GButton m_throwBtn;
        public GButton m_getBtn;
        public GButton m_oneKeyGetBtn;
        public GList m_rewardBagList;
        public GList m_bagList;
        public const string URL = "ui://pp3mctansjtc7";

        public static UI_RewardPageView CreateInstance()
        {
            return (UI_RewardPageView)UIPackage.CreateObject("UI_StoreHouse", "RewardPageView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_pageCtrl = GetControllerAt(0);
            // Children 0–4 stay unbound. The bound ones run contiguously from 5 to 11, so the
            // layout must keep exactly this sequence.
            m_pageList = (GList)GetChildAt(5);
            m_sortBtn = (GButton)GetChildAt(6);
            m_throwBtn = (GButton)GetChildAt(7);
            m_getBtn = (GButton)GetChildAt(8);
            m_oneKeyGetBtn = (GButton)GetChildAt(9);
            m_rewardBagList = (GList)GetChildAt(10);
            m_bagList = (GList)GetChildAt(11);
        }
    }
}
