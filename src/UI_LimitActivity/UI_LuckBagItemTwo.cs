/*
 * Exposes the same seven members as UI_LuckBagItem for the LuckBagItemTwo layout, but the layout
 * orders its children differently. Code written against one class therefore cannot assume the
 * other's child indices.
 */
namespace UI_LimitActivity
{
    public class UI_LuckBagItemTwo : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_tab;
        public FairyGUI.Controller m_btnState;
        public FairyGUI.GButton m_buyBtn;
        public FairyGUI.GLoader m_ItemIcon;
        public FairyGUI.GLoader m_bagItemName;
        public FairyGUI.GRichTextField m_costText;
        public FairyGUI.GTextField m_otherRewardText;
        public const string URL = "ui://icm5cc7slwu8rbbp";

        public static UI_LuckBagItemTwo CreateInstance() 
        {
            return (UI_LuckBagItemTwo)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "LuckBagItemTwo");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // As in UI_LuckBagItem, the first controller is bound to m_tab and the second to
            // m_btnState.
            m_tab = GetControllerAt(0);
            m_btnState = GetControllerAt(1);
            // Here the buy button is child 1, not 2. The icon (3) comes before the name loader
            // (4), which reverses their order in UI_LuckBagItem. The cost and reward texts sit at
            // 7 and 9, not 9 and 11.
            m_buyBtn = (FairyGUI.GButton)GetChildAt(1);
            m_ItemIcon = (FairyGUI.GLoader)GetChildAt(3);
            m_bagItemName = (FairyGUI.GLoader)GetChildAt(4);
            m_costText = (FairyGUI.GRichTextField)GetChildAt(7);
            m_otherRewardText = (FairyGUI.GTextField)GetChildAt(9);
        }
    }
}
