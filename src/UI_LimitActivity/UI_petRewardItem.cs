/*
 * Wraps petRewardItem, binding its first controller as m_rankCtr and child 5 as m_rewardList.
 * Children 0 to 4 are left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_petRewardItem : GComponent
    {
        public Controller m_rankCtr;
        public GList m_rewardList;

        public const string URL = "ui://icm5cc7sd446b50";

        public static UI_petRewardItem CreateInstance()
        {
            return (UI_petRewardItem)UIPackage.CreateObject("UI_LimitActivity", "petRewardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_rankCtr = GetControllerAt(0);
            m_rewardList = (GList)GetChildAt(5);
        }
    }
}
