/*
 * Shows one of the player's own auction listings and lets them take it off the shelf. Show keeps
 * the listing passed in, starts a repeating timer that redraws the remaining time, refreshes
 * curItemInfo from AuctionModel and draws the item, unit price, pre-order count and appointed
 * player. The one action button sends an off-shelf request, asking for confirmation first when
 * pre-orders exist, and closes the window. Close stops the timer; the listing stays held until the
 * next Show or goods refresh replaces it.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using Zero;
using UI_Auction;
using BrinoVex;
using ILGame;

    public class AuctionNewOffSellWindow : UIBaseViewMode
    {
        private UI_AuctionNewOffSellWindow window;
        private AuctionItemInfo curItemInfo;
        private int curNum = 1;
        private int max;

        private PetDetailCom m_petDetail;
        private ItemDetailCom m_itemDetail;
        private FixedTimer timer;

        public override string name
        {
            get { return "AuctionNewOffSellWindow"; }
        }

        public override string Package
        {
            get { return "UI_Auction"; }
        }

        public override List<string> DependPackageList
        {
            get
            {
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
                return EUILiveModel.Normal;
            }
        }

        public override int sortOrder
        {
            get
            {
                return base.sortOrder + 1;
            }
        }

        public override void Init()
        {
            AddBlackView();
            this.window = this.getUiWindow<UI_AuctionNewOffSellWindow>();
            SetCloseBtn(this.window.m_bg.GetChild("closeButton"));

            this.m_petDetail = new PetDetailCom();
            this.m_itemDetail = new ItemDetailCom();
            this.m_petDetail.Init(this.window.m_pet_detail.m_cnt_petDetail, this);
            this.m_itemDetail.Init(this.window.m_item_detail, this);
            // The only action bound here: m_btn_pre_buy triggers the off-shelf flow in
            // OnPreBuyClick.
            window.m_btn_pre_buy.onClick.Add(OnPreBuyClick);
        }

        public override void AddListener()
        {
            base.AddListener();
            BrinoVex.EventDispatcher.AddEventListener(EventID.Auction_GoodsList, UpdateGoods);
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
            BrinoVex.EventDispatcher.RemoveEventListener(EventID.Auction_GoodsList, UpdateGoods);
        }

        public override void UpdateResource()
        {
            if(this.curItemInfo != null)
            {
                int refId = this.curItemInfo.Config.referencePricing[0][0];
                // Only the price coin icon is set; no held-currency count is shown in this window.
                window.m_lb_price.m_coin.url = FGUIUtils.GetCoinUrl(refId);
            }
        }

        public override void Show(params object[] data)
        {
            base.Show(data);

            // Kept in timer so that clear can stop it when the window closes.
            timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1.0f, OnTimer);

            if(data != null && data.Length != 0)
            {
                this.curItemInfo = data[0] as AuctionItemInfo;
                this.max = this.curItemInfo.Num;

                // UpdateGoods only swaps curItemInfo for the model's current copy; UpdateView then
                // draws it.
                UpdateGoods();
            }

            UpdateView();
        }

        public override void Close()
        {
            base.Close();

            clear();
        }


        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public void UpdateView()
        {
            if (this.curItemInfo != null)
            {
                 // State page 0 while time remains, page 1 once Time is 0 or less.
                 window.m_ctrl_state.selectedIndex = curItemInfo.Time > 0 ? 0 : 1;
                 window.m_ctrl_type.selectedIndex = curItemInfo.Type == 2 ? 1 : 0;
                
                var itemInfo = this.curItemInfo;
                if(itemInfo != null)
                {
                    var refId = itemInfo.Config.referencePricing[0][0];
                    if(itemInfo.Type == 2) // 英雄
                    {
                        var itemData = new CommonConfigItemData();
                        // Unlike the buy window, passes true as the sixth Creation argument; Type
                        // 2 listings use EnemyBaseVO, others use ItemVO.
                        itemData.Creation(0, itemInfo.EnemyBaseVO.id, itemInfo.Num, 0, 0, true, false);
                        setItemData(this.window.m_item_common, itemData);
                        this.window.m_txt_name.text = FGUIUtils.GetStringByLangID(itemInfo.EnemyBaseVO.name);
                    }
                    else
                    {
                        var itemData = new CommonConfigItemData();
                        itemData.Creation(itemInfo.ItemVO.id, 0, itemInfo.Num, 0, 0, true, false);
                        setItemData(this.window.m_item_common, itemData);
                        this.window.m_txt_name.text = FGUIUtils.GetStringByLangID(itemInfo.ItemVO.name);
                    }
                    this.window.m_lb_price.m_price.text = itemInfo.Price.ToString();
                    // The pre-order count is shown in the player-number label.
                    this.window.m_lb_playerNum.m_price.text = itemInfo.OderCount.ToString();
                    // Falls back to language string 80186 when no player is appointed.
                    this.window.m_lb_player.m_price.text = string.IsNullOrEmpty(itemInfo.AppointPlayerName) ? FGUIUtils.FormatStringByLangID(80186) : itemInfo.AppointPlayerName;
                    UpdateResource();
                }
                
                if(curItemInfo.PetData != null)
                {
                    this.m_petDetail?.Update(this.curItemInfo.PetData);
                }

                if(curItemInfo.ItemData != null)
                {
                    this.m_itemDetail?.Update(this.curItemInfo.ItemData);
                }
            }
            refreshConsume();
        }

        private void refreshConsume()
        {
            if(this.curItemInfo != null)
            {
                this.window.m_lb_num.m_price.text = this.curNum.ToString();
                // Shows the unit price, not multiplied by the quantity.
                this.window.m_lb_price.m_price.text = curItemInfo.Price.ToString();
            }
        }

        private void OnPreBuyClick(EventContext context)
        {
            if(curItemInfo != null)
            {
                // With one or more pre-orders, the off-shelf request is only sent after
                // confirmation 180041; with none it is sent at once.
                if(curItemInfo.OderCount > 0)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180041, () =>{
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOffshelf(curItemInfo.Id);
                    });
                }
                else
                {
                    HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOffshelf(curItemInfo.Id);
                }
            }
            // The window closes on every click, even when curItemInfo is null or before a confirm
            // is answered; the confirm callback reads curItemInfo when it runs, and clear does not
            // reset that field.
            OnClickClose();
        }

        public void OnTimer(FixedTimer fixedTimer)
        {
            if(curItemInfo != null)
            {
                window.m_txt_time.SetVar("time", Utils.TimeHourMinuteSec(this.curItemInfo.Time)).FlushVars();
            }
        }

        private void clear()
        {
            if(timer != null)
            {
                this.timer.Stop();
                this.timer = null;
            }
        }

        /// <summary>
        /// Subscribed to Auction_GoodsList; it only replaces curItemInfo and redraws nothing, so
        /// new values show on the next timer tick or UpdateView.
        /// </summary>
        private void UpdateGoods()
        {
            if(curItemInfo != null)
            {
                this.curItemInfo = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfo(curItemInfo.Id);
            }
        }
    }
