/*
 * Main LuckCard window whose fields cover a panel controller, several buttons, three UI_CostItem
 * slots, two UI_ShopBtn buttons, a box list, a UI_scheduleButton progress bar, a page list and two
 * embedded preview views. All of them are resolved once, in ConstructFromXML, by child position,
 * and nothing here refreshes them afterwards.
 */
namespace UI_LuckCard
{
    public class UI_LuckCardWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_panelCtrl;
        public FairyGUI.GButton m_bg;
        public FairyGUI.GButton m_tipsBtn;
        public UI_CostItem m_moreCostItem;
        public UI_CostItem m_singleCostItem;
        public UI_CostItem m_hasItem;
        public UI_ShopBtn m_shopBtn;
        public UI_ShopBtn m_bagHouseBtn;
        public FairyGUI.GButton m_moreBtn;
        public FairyGUI.GButton m_singleBtn;
        public FairyGUI.GList m_boxList;
        public FairyGUI.GButton m_cardPreviewBtn;
        public UI_scheduleButton m_scheduleButton;
        public FairyGUI.GButton m_tipsBtn1;
        public FairyGUI.GList m_pageBtnList;
        public UI_LuckCardPreviewView m_cardView;
        public UI_RewardPreviewView m_rewardView;
        public const string URL = "ui://8zj8s8drfimg0";

        public static UI_LuckCardWindow CreateInstance()
        {
            return (UI_LuckCardWindow)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "LuckCardWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Each nested custom cast below needs its type registered through
            // UI_LuckCardBinder.BindAll before this window is created.
            base.ConstructFromXML(xml);

            m_panelCtrl = GetControllerAt(0);
            m_bg = (FairyGUI.GButton)GetChildAt(1);
            m_tipsBtn = (FairyGUI.GButton)GetChildAt(6);
            // Three children of the same UI_CostItem type sit at indexes 7, 8 and 9, so only their
            // order tells them apart; swapping them in the package swaps which field gets which.
            m_moreCostItem = (UI_CostItem)GetChildAt(7);
            m_singleCostItem = (UI_CostItem)GetChildAt(8);
            m_hasItem = (UI_CostItem)GetChildAt(9);
            m_shopBtn = (UI_ShopBtn)GetChildAt(10);
            m_bagHouseBtn = (UI_ShopBtn)GetChildAt(11);
            m_moreBtn = (FairyGUI.GButton)GetChildAt(12);
            m_singleBtn = (FairyGUI.GButton)GetChildAt(13);
            m_boxList = (FairyGUI.GList)GetChildAt(14);
            m_cardPreviewBtn = (FairyGUI.GButton)GetChildAt(18);
            m_scheduleButton = (UI_scheduleButton)GetChildAt(19);
            m_tipsBtn1 = (FairyGUI.GButton)GetChildAt(20);
            m_pageBtnList = (FairyGUI.GList)GetChildAt(22);
            // Both preview views are children of this window, at indexes 23 and 24, rather than
            // separately created objects.
            m_cardView = (UI_LuckCardPreviewView)GetChildAt(23);
            m_rewardView = (UI_RewardPreviewView)GetChildAt(24);
        }
    }
}
