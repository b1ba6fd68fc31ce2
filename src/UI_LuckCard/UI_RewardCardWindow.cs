/*
 * Reward card window that binds a view controller, a mask graph at child 0, a card list at index 5
 * and a button at index 6.
 */
namespace UI_LuckCard
{
    public class UI_RewardCardWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_viewCtrl;
        public FairyGUI.GGraph m_mask;
        public FairyGUI.GList m_cardList;
        public FairyGUI.GButton m_moreBtn;
        public const string URL = "ui://8zj8s8drjlz17b";

        public static UI_RewardCardWindow CreateInstance()
        {
            return (UI_RewardCardWindow)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "RewardCardWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_viewCtrl = GetControllerAt(0);
            // Child 0 must be a GGraph; if the package puts another object type first, the cast
            // throws InvalidCastException.
            m_mask = (FairyGUI.GGraph)GetChildAt(0);
            m_cardList = (FairyGUI.GList)GetChildAt(5);
            m_moreBtn = (FairyGUI.GButton)GetChildAt(6);
        }
    }
}
