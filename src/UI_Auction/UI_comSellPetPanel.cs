/*
 * Binds the panel for putting pets on sale to five controllers and eighteen children. The children
 * include condition, pet and item lists, price add and subtract controls and a nested UI_CntPet
 * detail. All bindings are by index, taken after the base class has built the display list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_comSellPetPanel : GComponent
    {
        public Controller m_ctl_state;
        public Controller m_ctrl_condition;
        public Controller m_ctr_selling;
        public Controller m_ctrl_none;
        public Controller m_ctrl_petQuality;
        public GList m_list_conditions;
        public GButton m_btn_add;
        public GButton m_btn_sub;
        public GTextInput m_txt_price;
        public GTextField m_priceNum;
        public GLoader m_coinIcon;
        public GButton m_btn_sellList;
        public UI_CntPet m_cnt_petDetail;
        public GButton m_btn_goodsList;
        public GButton m_btn_sell;
        public GButton m_btn_goodsListMy;
        public GList m_list_petsInSellMy;
        public GButton m_btn_back;
        public GGroup m_myselling;
        public GList m_list_pets;
        public GList m_list_items;
        public GButton m_btn_petQuality;
        public GList m_list_petsInSellAll;
        public const string URL = "ui://8o8xze5qiowcx";

        public static UI_comSellPetPanel CreateInstance()
        {
            return (UI_comSellPetPanel)UIPackage.CreateObject("UI_Auction", "comSellPetPanel");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Five controllers are read by position, 0 to 4. Their field names mix the ctl, ctr
            // and ctrl prefixes, so callers must use the names as declared.
            m_ctl_state = GetControllerAt(0);
            m_ctrl_condition = GetControllerAt(1);
            m_ctr_selling = GetControllerAt(2);
            m_ctrl_none = GetControllerAt(3);
            m_ctrl_petQuality = GetControllerAt(4);
            // Five GList children (indices 4, 23, 28, 29 and 34) are bound by index. Swapping any
            // two in the layout would not throw but would point these fields at the wrong list.
            m_list_conditions = (GList)GetChildAt(4);
            m_btn_add = (GButton)GetChildAt(8);
            m_btn_sub = (GButton)GetChildAt(9);
            m_txt_price = (GTextInput)GetChildAt(12);
            m_priceNum = (GTextField)GetChildAt(14);
            m_coinIcon = (GLoader)GetChildAt(15);
            m_btn_sellList = (GButton)GetChildAt(16);
            // m_cnt_petDetail is a UI_CntPet, so the detail fields are one level further down, at
            // m_cnt_petDetail.m_cnt_petDetail.
            m_cnt_petDetail = (UI_CntPet)GetChildAt(17);
            m_btn_goodsList = (GButton)GetChildAt(18);
            m_btn_sell = (GButton)GetChildAt(19);
            m_btn_goodsListMy = (GButton)GetChildAt(20);
            // The pets on sale appear in two lists, this one at 23 and m_list_petsInSellAll at 34,
            // each with its own field.
            m_list_petsInSellMy = (GList)GetChildAt(23);
            m_btn_back = (GButton)GetChildAt(24);
            m_myselling = (GGroup)GetChildAt(25);
            m_list_pets = (GList)GetChildAt(28);
            m_list_items = (GList)GetChildAt(29);
            m_btn_petQuality = (GButton)GetChildAt(30);
            m_list_petsInSellAll = (GList)GetChildAt(34);
        }
    }
}
