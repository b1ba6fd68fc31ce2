/*
 * Fills one side of the trade panel, the local player's or the partner's, from a TradeInfo: name,
 * confirm state, offered coin and a grid of offered entries. UpdateData stores the info for the
 * list renderer, which pads empty slots with placeholder data. Clicking a filled slot opens an
 * item tip or a pet detail window.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using UI_Public;
using UI_Trade;
using System.Collections.Generic;
using ILGame;
using BrinoVex;
using System;

class TradeInfoView : UIViewBase
{
    UI_ComTrade m_cnt_trade;
    TradeInfo mTradeInfo;
    UIBaseViewMode mWindow;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui);
        mWindow = window as UIBaseViewMode;
        m_cnt_trade = ui as UI_ComTrade;

        m_cnt_trade.m_list_trade.itemRenderer = RenderTradeItem;
    }

    public void UpdateData(TradeInfo tradeInfo)
    {
        if(tradeInfo == null)
        {
            return;
        }
        mTradeInfo = tradeInfo;

        m_cnt_trade.m_txt_name.text = tradeInfo.PlayerName;
        // Controller index 0 shows the confirmed state and 1 the unconfirmed one; the side
        // controller is 1 for the local player.
        m_cnt_trade.m_ctrl_state.selectedIndex = tradeInfo.Confirm ? 0 : 1;
        m_cnt_trade.m_txt_stone.text = tradeInfo.Coin.ToString();
        m_cnt_trade.m_ctrl_side.selectedIndex = tradeInfo.IsMyself ? 1 : 0;
        // Setting zero first forces every slot to re-render even when the count is unchanged; the
        // grid always shows at least 12 slots.
        m_cnt_trade.m_list_trade.numItems = 0;
        m_cnt_trade.m_list_trade.numItems = tradeInfo.TradeItemList.Count < 12 ? 12 : tradeInfo.TradeItemList.Count;

    }

    private void RenderTradeItem(int index, GObject itemObj)
    {
        if( mTradeInfo == null)
        {
            return;
        }

        UI_ItemPublicFrame item = itemObj as UI_ItemPublicFrame;

        if ( index< mTradeInfo.TradeItemList.Count  )
        {
            var configItemData = mTradeInfo.TradeItemList[index];
            mWindow.setItemData(item, configItemData,null);
            item.enabled = true;
            item.m_num.visible = true;
            item.data = configItemData;
        }
        else
        {
            // Slots past the offered list get placeholder data built from zeros, are disabled and
            // hide their count.
            var configItemData = new CommonConfigItemData().Creation(0, 0, 0, 0, 0, false, false);
            mWindow.setItemData(item, configItemData,null);
            item.enabled = false;
            item.m_num.visible = false;
            item.data = configItemData;
        }

        item.onClick.Add(RenderTradeItemClcik);

    }

    private void RenderTradeItemClcik(EventContext obj)
    {
        // One entry can trigger both branches: a non-zero ItemId opens the bag item tip, and a
        // non-zero PetEnemyBaseId opens the pet detail window with a one-pet list.
        var item = obj.sender.data as CommonConfigItemData;
        if(item != null)
        {
            if( item.ItemId!=0 )
            {
                var bagData = mTradeInfo.returnItemData(item.Id);
                TipsMgr.Ins.OpenPopup(bagData.Id, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, bagData);
            }

            if (item.PetEnemyBaseId != 0)
            {
                var petData = mTradeInfo.returnPetData(item.Id);
                if(petData != null)
                {
                    List<PetData> datas = new List<PetData>();
                    datas.Add(petData);
                    Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(datas);
                }
            }
            
        }
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }
}
