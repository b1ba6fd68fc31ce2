/*
 * Main trade-house window: a page list on top and an option list choosing among four sub-views
 * (sale, shop, stall, review). Init builds each sub-view and binds it to its container and to this
 * window. Show requests trade-house info, starts a repeating timer, shows the view for the current
 * tag, and opens the stall page when a role id is given. The selected page index is kept in
 * isCrossServer and passed to every sub-view shown later. Goods list events refresh the shop and
 * sale views. Close closes every sub-view and stops the timer.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System.Collections.Generic;
using UI_Auction;
using UnityEngine;
using BrinoVex;
using Zero;

public class AuctionWindow : UIBaseViewMode
{
    private UI_Auction.UI_AuctionWindow window;

    private AuctionSaleView saleView;

    private AuctionShopView shopView;

    private AuctionStallView stallView;

    private AuctionReviewView reviewView;

    private FixedTimer timer;

    /// <summary>
    /// 2 when Show gets a role id, 0 otherwise; passed with roleId to the stall view.
    /// </summary>
    private int viewType;

    /// <summary>
    /// Holds the page list's selected index as set by OnPageBtnClick; passed to each sub-view shown
    /// from OnOptClick.
    /// </summary>
    private int isCrossServer;

    private int roleId;

    public override string name => "AuctionWindow";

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
        window = getUiWindow<UI_Auction.UI_AuctionWindow>();
        SetCloseBtn(window.m_mainPanel.GetChild("closeButton"));
        window.m_pageBtnList.onClickItem.Add(OnPageBtnClick);
        window.m_list_opt.onClickItem.Add(OnOptClick);
        ((GComponent)window.m_btn_search).onClick.Add(OnSearchClick);
        ((GComponent)window.m_btn_record).onClick.Add(OnRecordClick);
        ((GComponent)window.m_btn_search_all).onClick.Add(OnSearchAllClick);
        ((GComponent)window.m_btn_select).onClick.Add(OnSelectClick);

        saleView = new AuctionSaleView();
        shopView = new AuctionShopView();
        stallView = new AuctionStallView();
        reviewView = new AuctionReviewView();

        saleView.Init(window.m_cnt_sale, this);
        shopView.Init(window.m_cnt_shop, this);
        stallView.Init(window.m_cnt_stall_view, this);
        reviewView.Init(window.m_cnt_review, this);

        InitResource(window.m_cnt_resource);
    }

    public override void AddListener()
    {
        base.AddListener();
        // Goods list events refresh only the shop and sale views.
        EventDispatcher.AddEventListener(EventID.Auction_GoodsList, UpdateView);
        if (saleView != null)
        {
            saleView.AddListener();
        }
        if (shopView != null)
        {
            shopView.AddListener();
        }
        if (stallView != null)
        {
            stallView.AddListener();
        }
        if (reviewView != null)
        {
            reviewView.AddListener();
        }
    }

    public override void RemoveListener()
    {
        // Runs in reverse of AddListener: this window's handlers first, base last.
        EventDispatcher.RemoveEventListener(EventID.Auction_GoodsList, UpdateView);
        if (saleView != null)
        {
            saleView.RemoveListener();
        }
        if (shopView != null)
        {
            shopView.RemoveListener();
        }
        if (stallView != null)
        {
            stallView.RemoveListener();
        }
        if (reviewView != null)
        {
            reviewView.RemoveListener();
        }
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The second page button is hidden on each Show; ResizeToFit below shrinks the list to the
        // buttons left.
        window.m_pageBtnList.GetChildAt(1).asButton.visible = false;
        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseInfo();

        timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, OnTimer);

        window.m_list_opt.selectedIndex = 0;
        // Replays an option click with the first option selected. OnOptClick reads m_ctrl_tag, and
        // as this runs before the page is chosen, isCrossServer still holds its earlier value, 0
        // on first open.
        window.m_list_opt.onClickItem.Call();
        if(data != null && data.Length >= 2)
        {
            viewType = 2;
            // data[1] must be a boxed int, or the cast throws InvalidCastException.
            roleId = (int)data[1];
            GObject obj = ((GComponent)window.m_pageBtnList).GetChildAt(2);
            window.m_pageBtnList.selectedIndex = 2;
            // Replaying the click on page 2 makes OnPageBtnClick store 2 and show the stall view
            // for roleId.
            window.m_pageBtnList.onClickItem.Call(obj);
        }
        else
        {
            viewType = 0;
            window.m_pageBtnList.selectedIndex = 0;
        }
        window.m_pageBtnList.ResizeToFit();
    }

    public override void Close()
    {
        base.Close();
        if(saleView != null)
        {
            saleView.Close();
        }
        if(shopView != null)
        {
            shopView.Close();
        }
        if(stallView != null)
        {
            stallView.Close();
        }
        if(reviewView != null)
        {
            reviewView.Close();
        }
        // Sub-views are closed and the timer stopped after the base close.
        clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    private void OnPageBtnClick(EventContext context)
    {
        // Pages 0 to 2 store their index here; only page 2 shows a view directly.
        isCrossServer = window.m_pageBtnList.selectedIndex;
        if (window.m_pageBtnList.selectedIndex == 2)
        {
            stallView.Show(viewType, roleId);
            return;
        }
    }

    private void OnOptClick(EventContext context)
    {
        // Tags 0 and 2 both show the shop view, differing only in the flag passed; 1 shows sale, 3
        // review, and other tags do nothing.
        switch (window.m_ctrl_tag.selectedIndex)
        {
            default:
                return;
            case 0:
                shopView.Show(isCrossServer, false);
                return;
            case 1:
                saleView.Show(isCrossServer);
                return;
            case 2:
                shopView.Show(isCrossServer, true);
                return;
            case 3:
                reviewView.Show(isCrossServer);
                return;
        }
    }

    private void UpdateView()
    {
        if (shopView != null)
        {
            shopView.UpdateView();
        }
        if (saleView != null)
        {
            saleView.UpdateView();
        }
    }

    private void OnSearchClick(EventContext context)
    {
    }

    private void OnRecordClick(EventContext context)
    {
        Singleton<WindowManager>.Instance.Open<AuctionRecordWindow>();
    }

    private void OnSearchAllClick(EventContext context)
    {
    }

    private void OnSelectClick(EventContext context)
    {
    }

    private void clear()
    {
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }

    /// <summary>
    /// Ticks go to the shop, stall and review views; the sale view receives none.
    /// </summary>
    private void OnTimer(FixedTimer fixedTimer)
    {
        shopView.OnTimer(fixedTimer);
        stallView.OnTimer(fixedTimer);
        reviewView.OnTimer(fixedTimer);
    }

}
