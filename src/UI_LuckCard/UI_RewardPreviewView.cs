/*
 * Reward preview panel that binds a state controller, a description text, a reward list and four
 * buttons from child indexes 4 through 9; UI_LuckCardWindow embeds one as m_rewardView.
 */
namespace UI_LuckCard
{
    public class UI_RewardPreviewView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_rewardState;
        public FairyGUI.GTextField m_des;
        public FairyGUI.GList m_rewardList;
        public FairyGUI.GButton m_getBtn;
        public FairyGUI.GButton m_goBtn;
        public FairyGUI.GButton m_buyAgainBtn;
        public FairyGUI.GButton m_closeBtn;
        public const string URL = "ui://8zj8s8drrx6j73";

        public static UI_RewardPreviewView CreateInstance()
        {
            return (UI_RewardPreviewView)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "RewardPreviewView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only controller 0 is bound, and children 0 to 3 are left unbound.
            m_rewardState = GetControllerAt(0);
            m_des = (FairyGUI.GTextField)GetChildAt(4);
            m_rewardList = (FairyGUI.GList)GetChildAt(5);
            m_getBtn = (FairyGUI.GButton)GetChildAt(6);
            m_goBtn = (FairyGUI.GButton)GetChildAt(7);
            m_buyAgainBtn = (FairyGUI.GButton)GetChildAt(8);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(9);
        }
    }
}
