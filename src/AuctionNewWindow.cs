/*
 * Hosts the auction screen and switches between its shop, sell and stall sub-views by tab. Init
 * builds the three sub-views inside their containers, and Show asks the server for trade house
 * info, starts a one-per-tick timer and opens a tab by simulating a page-button click. The timer
 * and the goods-list event are passed on to the sub-views, and Close closes all three before
 * stopping the timer.
 */
using System.Collections.Generic;
using FairyGUI;
using Zero;
using UI_Auction;
using BrinoVex;
using ILGame;

    public class AuctionNewWindow : UIBaseViewMode
    {
        private UI_AuctionNewWindow window;
        private AuctionNewSellView sellView;
        private AuctionNewShopView shopView;
        private AuctionNewStallView stallView;
        private FixedTimer timer;
        private AuctionViewType viewType;
        private int stallViewType;
        private int roleId;
        
        public override string name
        {
            get { return "AuctionNewWindow"; }
        }

        public override string Package {
			get { return "UI_Auction"; }
		}

        public override List<string> DependPackageList {
			get {
                var list = new List<string>();
                list.Add("UI_Common");
                list.Add("UI_Public");
				return list;
			}
		}

        public override EUILiveModel UILiveModel
		{
			get
			{
				// Uses HideDispose, while the two detail dialogs use Normal.
				return EUILiveModel.HideDispose;
			}
		}

        public override int sortOrder
        {
            get
            {
                return base.sortOrder + 1;
            }
        }


        #region ui
        public override void Init()
        {
            AddBlackView();

            window = getUiWindow<UI_AuctionNewWindow>();
            SetCloseBtn((window.m_mainPanel as GComponent).GetChild("closeButton"));

            // Each page-button click runs OnPageBtnClick, which shows the sub-view matching the
            // type controller.
            window.m_pageBtnList.onClickItem.Add(OnPageBtnClick);

            sellView = new AuctionNewSellView();
            shopView = new AuctionNewShopView();
            stallView = new AuctionNewStallView();
            // Each sub-view gets its container and this window as owner; the fields must be set
            // before AddListener and Show use them.
            shopView.Init(window.m_cnt_shop, this);
            sellView.Init(window.m_cnt_sell, this);
            stallView.Init(window.m_cnt_stall_view, this);

            InitResource(window.m_cnt_resource);

            window.m_tipsButton.onClick.Add(tipsButtonClick);
        }

        private void tipsButtonClick()
        {
            // Opens help entry 94 as a help-tips popup.
            HotSingleton<TipsMgr>.Ins.OpenPopup(94, PopupViewType.HelpTips, TipsType.NormalItem);
        }

        public override void AddListener()
        {
            base.AddListener();
            // Goods-list updates are passed on only to shopView; the sub-views also register their
            // own listeners below.
            BrinoVex.EventDispatcher.AddEventListener(EventID.Auction_GoodsList, UpdateView);
            sellView?.AddListener();
            shopView?.AddListener();
            stallView?.AddListener();
        }

        public override void RemoveListener()
        {
            // Removes in reverse of AddListener: this window's handler, then the sub-views, then
            // base.
            BrinoVex.EventDispatcher.RemoveEventListener(EventID.Auction_GoodsList, UpdateView);
            sellView?.RemoveListener();
            shopView?.RemoveListener();
            stallView?.RemoveListener();
            base.RemoveListener();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Requests fresh trade house info each time the window opens.
            HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseInfo();
            timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1.0f, OnTimer);

            // Two or more arguments open the stall tab: data[0] is the stall view type and data[1]
            // is passed on as roleId. Both are unboxed as int and throw for any other type.
            if (data != null && data.Length >= 2)
            {
                viewType = AuctionViewType.Stall;
                stallViewType = (int)data[0];
                roleId = (int)data[1];
            }
            else
            {
                viewType = AuctionViewType.Shop;
            }
            // The enum value is used as both the controller index and the page-button child index,
            // so the AuctionViewType values must follow the tab order.
            window.m_ctrl_type.selectedIndex = (int)viewType;

            GObject obj = window.m_pageBtnList.GetChildAt((int)viewType);

            // Fires the onClickItem handlers directly, so OnPageBtnClick shows the chosen tab
            // without a real click.
            window.m_pageBtnList.onClickItem.Call(obj);
        }

        public override void Close()
        {
            base.Close();

            sellView?.Close();
            shopView?.Close();
            stallView?.Close();
            clear();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
        #endregion

        #region event
        private void OnPageBtnClick(EventContext context)
        {
            // Switches on the controller's selected index rather than on the clicked item; Shop,
            // Collect and Record share shopView, which gets the index as its mode.
            switch(window.m_ctrl_type.selectedIndex)
            {
                case (int)AuctionViewType.Shop:
                case (int)AuctionViewType.Collect:
                case (int)AuctionViewType.Record:
                    this.shopView.Show(window.m_ctrl_type.selectedIndex);
                break;

                case (int)AuctionViewType.Sell:
                    this.sellView.Show();
                break;

                case (int)AuctionViewType.Stall:
                    // Uses the stall type and roleId stored by the last Show that got two or more
                    // arguments.
                    this.stallView.Show(stallViewType, roleId);
                break;
            }
        }

        private void UpdateView()
        {
            this.shopView?.UpdateView();
        }

        private void OnRecordClick(EventContext context)
        {
            WindowManager.Instance.Open<AuctionRecordWindow>();
        }
        #endregion

        private void clear()
        {
            if(timer != null)
            {
                this.timer.Stop();
                this.timer = null;
            }
        }

        private void OnTimer(FixedTimer fixedTimer)
        {
            // Each tick is passed to all three sub-views, whichever tab is visible.
            shopView.OnTimer(fixedTimer);
            sellView.OnTimer(fixedTimer);
            stallView.OnTimer(fixedTimer);
        }
    }
