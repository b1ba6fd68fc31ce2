/*
 * Binds a luck-bag entry from the UI_LimitActivity package: two controllers and five children,
 * looked up by fixed index in ConstructFromXML. The fields hold references into the component's
 * own child list; they are not copies.
 */
namespace UI_LimitActivity
{
    public class UI_LuckBagItem : FairyGUI.GComponent
    {
        /// <summary>
        /// m_tab is the component's first controller and m_btnState its second, matched purely by
        /// controller order.
        /// </summary>
        public FairyGUI.Controller m_tab;
        public FairyGUI.Controller m_btnState;
        public FairyGUI.GButton m_buyBtn;
        public FairyGUI.GLoader m_bagItemName;
        public FairyGUI.GLoader m_ItemIcon;
        public FairyGUI.GRichTextField m_costText;
        public FairyGUI.GTextField m_otherRewardText;
        public const string URL = "ui://icm5cc7sx85nb6b";

        public static UI_LuckBagItem CreateInstance() 
        {
            return (UI_LuckBagItem)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "LuckBagItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            m_tab = GetControllerAt(0);
            m_btnState = GetControllerAt(1);
            // Children are taken at indices 2, 4, 5, 9 and 11, and the ones in between have no
            // field. Adding or removing a child before index 11 in the layout shifts these
            // bindings or breaks the casts.
            m_buyBtn = (FairyGUI.GButton)GetChildAt(2);
            m_bagItemName = (FairyGUI.GLoader)GetChildAt(4);
            m_ItemIcon = (FairyGUI.GLoader)GetChildAt(5);
            m_costText = (FairyGUI.GRichTextField)GetChildAt(9);
            m_otherRewardText = (FairyGUI.GTextField)GetChildAt(11);
        }
    }
}
