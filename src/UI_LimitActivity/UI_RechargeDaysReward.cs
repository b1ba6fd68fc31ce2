/*
 * Binds two controllers, a nested button and a text field of a reward cell in the UI_LimitActivity
 * package. Everything is looked up by index during construction.
 */
namespace UI_LimitActivity
{
    public class UI_RechargeDaysReward : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_rewardType;
        public FairyGUI.Controller m_rewardState;
        public FairyGUI.GButton m_item;
        public FairyGUI.GTextField m_txtDays;
        public const string URL = "ui://icm5cc7sgx46rbb5";

        public static UI_RechargeDaysReward CreateInstance() 
        {
            return (UI_RechargeDaysReward)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "RechargeDaysReward");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // m_rewardType is the first controller and m_rewardState the second; swapping them in
            // the layout swaps which field drives which.
            m_rewardType = GetControllerAt(0);
            m_rewardState = GetControllerAt(1);
            // m_item is the cell's first child (index 0) and is typed as a GButton, not a loader
            // or image.
            m_item = (FairyGUI.GButton)GetChildAt(0);
            m_txtDays = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
