/*
 * Hosts the item and pet sell panels under one window with a page list. Init builds SellItemView
 * and SellPetView, binding each to its panel and to this window, and listener calls are forwarded
 * to both. Show starts a repeating timer whose ticks go to both views; Close stops it through
 * clear. Given an AuctionItemInfo, Show picks the page by type and passes the item to both views.
 * Otherwise it replays a click on the first page button and shows both views without data. Page
 * clicks switch the type controller and show an empty state when the model has nothing to sell for
 * that page.
 */
using FairyGUI;
using ILGame;
using System;
using System.Collections.Generic;
using UI_Auction;
using UnityEngine;
using Zero;
using BrinoVex;

public class AuctionSellWindow : UIBaseViewMode
{
    private UI_Auction.UI_AuctionSellWindow window;

    private SellItemView itemView;

    private SellPetView petView;

    /// <summary>
    /// Created in each Show, then stopped and set to null by clear from Close.
    /// </summary>
    private FixedTimer timer;

    public override string name => "AuctionSellWindow";

    public override string Package => "UI_Auction";

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override int sortOrder => base.sortOrder + 1;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_Auction.UI_AuctionSellWindow>();
        SetCloseBtn(window.m_bg.GetChild("closeButton"));
        window.m_pageBtnList.onClickItem.Add(OnPageBtnClick);
        InitView();
    }

    private void InitView()
    {
        itemView = new SellItemView();
        petView = new SellPetView();
        itemView.Init(window.m_panel_item, this);
        petView.Init(window.m_panel_pet, this);
    }

    public override void AddListener()
    {
        base.AddListener();
        itemView.AddListener();
        petView.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        itemView.RemoveListener();
        petView.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, OnTimer);
        // With an AuctionItemInfo that has Config, the pet page is chosen for Type 2 and the item
        // page otherwise, and both views get the same object before returning.
        if (data != null && data.Length != 0 && data[0] is AuctionItemInfo)
        {
            AuctionItemInfo auctionItemInfo = data[0] as AuctionItemInfo;
            if (auctionItemInfo != null && auctionItemInfo.Config != null)
            {
                if (auctionItemInfo.Type == 2)
                {
                    window.m_ctrl_type.selectedIndex = 1;
                }
                else
                {
                    window.m_ctrl_type.selectedIndex = 0;
                }
                petView.Show(data[0]);
                itemView.Show(data[0]);
                return;
            }
        }
        // Otherwise the first page button's click is replayed; OnPageBtnClick reads the list's
        // selectedIndex, not the clicked object, to decide what to show.
        window.m_pageBtnList.onClickItem.Call(window.m_pageBtnList.GetChildAt(0));
        itemView.Show();
        petView.Show();
    }

    public override void Close()
    {
        clear();
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    private void OnPageBtnClick(EventContext context)
    {
        // The empty state is reset before checking, so switching from an empty page to a filled
        // one clears it.
        window.m_ctrl_none.selectedIndex = 0;
        switch (window.m_pageBtnList.selectedIndex)
        {
            case 0:
                window.m_ctrl_type.selectedIndex = 0;
                // A null list and an empty list both count as nothing to sell.
                if (HotSingleton<AuctionModel>.Ins.ItemCanSellList == null || HotSingleton<AuctionModel>.Ins.ItemCanSellList.Count == 0)
                {
                    ShowEmpty();
                }
                break;
            case 1:
                window.m_ctrl_type.selectedIndex = 1;
                if (HotSingleton<AuctionModel>.Ins.PetCanSellList == null || HotSingleton<AuctionModel>.Ins.PetCanSellList.Count == 0)
                {
                    ShowEmpty();
                }
                break;
        }
    }

    private void ShowEmpty()
    {
        window.m_ctrl_none.selectedIndex = 1;
    }

    private void clear()
    {
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }

    private void OnTimer(FixedTimer fixedTimer)
    {
        petView.OnTimer(fixedTimer);
        itemView.OnTimer(fixedTimer);
    }
}
