/*
 * Binds an auction stall component from the UI_Auction package to typed fields, so stall code can
 * reach its controllers and children by name. CreateInstance builds the object from the package,
 * and FairyGUI then calls ConstructFromXML. That method lets the base class build the display list
 * first, then caches six controllers and 27 children by position. Every field stays null until
 * ConstructFromXML has run. Each cast depends on the child order in the package layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_AuctionStallView : GComponent
    {
        public Controller m_ctrl_stall;
        public Controller m_ctrl_btnState;
        public Controller m_ctrl_type;
        public Controller m_ctrl_buyState;
        public Controller m_ctrl_preBuyStatus;
        public Controller m_ctrl_collect;
        public GTextField m_stallName;
        public GList m_stallList;
        public GTextField m_playerName;
        public GButton m_alterStallName;
        public GButton m_buyBtn;
        public GButton m_addNum;
        public GTextInput m_itemNum;
        public GButton m_subNum;
        public GGroup m_quantity;
        public GButton m_price;
        public GGroup m_unitPrice;
        public GButton m_putAway;
        public GGroup m_TotalPrice;
        public GLabel m_itemDec;
        public GTextField m_name;
        public GGroup m_1Thing;
        public GButton m_btn_buy;
        public GButton m_btn_collect;
        public GTextField m_txt_time;
        public GButton m_btn_pre_buy;
        public GTextField m_tips;
        public UI_CntPet m_pet_detail;
        public UI_itemDetailsView m_item_detail;
        public GButton m_btn_add_num;
        public GButton m_btn_sub_num;
        public GTextInput m_txt_num;
        public UI_LBPrice m_lb_player;
        /// <summary>
        /// Package resource URL of this component, as a compile-time constant.
        /// </summary>
        public const string URL = "ui://8o8xze5qasuy1b";

        /// <summary>
        /// Builds the component from the package and resource name. The explicit cast throws if the
        /// object created is of another type.
        /// </summary>
        public static UI_AuctionStallView CreateInstance()
        {
            return (UI_AuctionStallView)UIPackage.CreateObject("UI_Auction", "AuctionStallView");
        }

        public override void ConstructFromXML(XML xml)
        {
            // This call must come first, because it creates the controllers and children that the
            // GetControllerAt and GetChildAt lookups below read.
            base.ConstructFromXML(xml);

            // Controllers are taken by their position in the controller list. Inserting or
            // reordering a controller in the layout shifts every binding after it.
            m_ctrl_stall = GetControllerAt(0);
            m_ctrl_btnState = GetControllerAt(1);
            m_ctrl_type = GetControllerAt(2);
            m_ctrl_buyState = GetControllerAt(3);
            m_ctrl_preBuyStatus = GetControllerAt(4);
            m_ctrl_collect = GetControllerAt(5);
            // Children are fetched by display-list index, and gaps such as 0, 1, 4 and 7 are left
            // unbound. If a layout edit changes a child's type at a bound index, the cast throws
            // InvalidCastException during construction.
            m_stallName = (GTextField)GetChildAt(2);
            m_stallList = (GList)GetChildAt(3);
            m_playerName = (GTextField)GetChildAt(5);
            m_alterStallName = (GButton)GetChildAt(6);
            m_buyBtn = (GButton)GetChildAt(8);
            m_addNum = (GButton)GetChildAt(11);
            m_itemNum = (GTextInput)GetChildAt(13);
            m_subNum = (GButton)GetChildAt(14);
            m_quantity = (GGroup)GetChildAt(15);
            m_price = (GButton)GetChildAt(17);
            m_unitPrice = (GGroup)GetChildAt(18);
            m_putAway = (GButton)GetChildAt(20);
            m_TotalPrice = (GGroup)GetChildAt(21);
            m_itemDec = (GLabel)GetChildAt(23);
            m_name = (GTextField)GetChildAt(24);
            m_1Thing = (GGroup)GetChildAt(25);
            m_btn_buy = (GButton)GetChildAt(27);
            m_btn_collect = (GButton)GetChildAt(28);
            m_txt_time = (GTextField)GetChildAt(30);
            m_btn_pre_buy = (GButton)GetChildAt(32);
            m_tips = (GTextField)GetChildAt(35);
            // These two are nested custom components, built while the base class constructs the
            // children. Their own fields are therefore filled by the time they are cast here.
            m_pet_detail = (UI_CntPet)GetChildAt(42);
            m_item_detail = (UI_itemDetailsView)GetChildAt(45);
            m_btn_add_num = (GButton)GetChildAt(48);
            m_btn_sub_num = (GButton)GetChildAt(49);
            m_txt_num = (GTextInput)GetChildAt(51);
            m_lb_player = (UI_LBPrice)GetChildAt(53);
        }
    }
}
