/*
 * Exposes a state controller, a reward list and two text fields of a reward row in the
 * UI_LimitActivity package. Each is bound by fixed index in ConstructFromXML.
 */
namespace UI_LimitActivity
{
    public class UI_RechargeReward : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_rewardState;
        public FairyGUI.GList m_rewards;
        public FairyGUI.GTextField m_txtNormalDay;
        public FairyGUI.GTextField m_txtReceive;
        public const string URL = "ui://icm5cc7sgx46rbb7";

        public static UI_RechargeReward CreateInstance() 
        {
            return (UI_RechargeReward)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "RechargeReward");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The only controller bound is the first one.
            m_rewardState = GetControllerAt(0);
            // The list is child 1 and the texts are children 2 and 6. Child 0 and children 3 to 5
            // have no field.
            m_rewards = (FairyGUI.GList)GetChildAt(1);
            m_txtNormalDay = (FairyGUI.GTextField)GetChildAt(2);
            m_txtReceive = (FairyGUI.GTextField)GetChildAt(6);
        }
    }
}
