/*
 * Shows one auction listing for purchase and lets the player pick a quantity, buy, collect, place
 * a pre-order or cancel one. Show stores the listing passed in, starts a repeating timer and calls
 * UpdateGoods and then UpdateView; UpdateGoods swaps curItemInfo for the model's current copy,
 * both on open and whenever Auction_GoodsList fires. The quantity lives in curNum, is clamped to
 * the range 1 to max by the plus/minus buttons and the text field, and refreshConsume redraws it
 * with the total cost. Close stops the timer but keeps curItemInfo and curNum.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using Zero;
using UI_Auction;
using BrinoVex;
using ILGame;

    public class AuctionNewBuyWindow : UIBaseViewMode
    {
        private UI_AuctionNewBuyWindow window;
        private AuctionItemInfo curItemInfo;
        /// <summary>
        /// Starts at 1 and is not reset on Close, so a reopened dialog keeps the quantity chosen
        /// for the previous listing, capped at the new listing's max, until a button or the text field changes it.
        /// </summary>
        private int curNum = 1;
        /// <summary>
        /// Upper bound for curNum, set in Show from the listing's Num.
        /// </summary>
        private int max;

        private PetDetailCom m_petDetail;
        private ItemDetailCom m_itemDetail;
        private FixedTimer timer;

        public override string name
        {
            get { return "AuctionNewBuyWindow"; }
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
                // One above the base sort order, so this dialog sorts above a view using the base
                // value.
                return base.sortOrder + 1;
            }
        }

        public override void Init()
        {
            AddBlackView();
            this.window = this.getUiWindow<UI_AuctionNewBuyWindow>();
            SetCloseBtn(this.window.m_bg.GetChild("closeButton"));
            this.window.m_btn_add_num.onClick.Add(OnAddSubClick);
            // The button's data holds the step that OnAddSubClick adds to curNum: +1 here, -1 for
            // the minus button below.
            this.window.m_btn_add_num.data = 1;
            this.window.m_btn_sub_num.onClick.Add(OnAddSubClick);
            this.window.m_btn_sub_num.data = -1;

            this.m_petDetail = new PetDetailCom();
            this.m_itemDetail = new ItemDetailCom();
            this.m_petDetail.Init(this.window.m_pet_detail.m_cnt_petDetail, this);
            this.m_itemDetail.Init(this.window.m_item_detail, this);

            window.m_btn_buy.onClick.Add(OnBuyClick);
            window.m_btn_collect.onClick.Add(OnCollectClick);
            window.m_btn_pre_buy.onClick.Add(OnPreBuyClick);

            // The typed quantity is only read when the field loses focus, not on each keystroke.
            window.m_txt_num.onFocusOut.Add(onFocusOut);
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
                // The first value of the first referencePricing row is used as the currency id: it
                // picks the coin icon for three loaders and the player's held amount of that
                // currency.
                int refId = this.curItemInfo.Config.referencePricing[0][0];
                window.m_coin_res.url = window.m_lb_price.m_coin.url = window.m_lb_lastPrice.m_coin.url = FGUIUtils.GetCoinUrl(refId);
                this.window.m_price_res.text = HotSingleton<BagModel>.Ins.GetBagItemCount(refId).ToString();
            }
        }

        public override void Show(params object[] data)
        {
            base.Show(data);

            // The timer is kept in the timer field so that clear can stop it on Close; a fresh one
            // is started on every Show.
            timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1.0f, OnTimer);

            if(data != null && data.Length != 0)
            {
                this.curItemInfo = data[0] as AuctionItemInfo;
                this.max = this.curItemInfo.Num;
                // There is no lower clamp here, so a listing with Num 0 leaves curNum at 0 until a
                // button or the text field raises it to 1 and clamps it again.
                this.curNum = this.curNum > this.max ? this.max : this.curNum;

                // Runs before UpdateView so the view draws the model's refreshed record and its
                // order and collect states.
                UpdateGoods();
            }

            // Called even when no data is passed, in which case it redraws whatever listing is
            // still held in curItemInfo.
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
                // State page 0 while time remains, page 1 once Time reaches 0 or below.
                window.m_ctrl_state.selectedIndex = curItemInfo.Time > 0 ? 0 : 1;
                window.m_ctrl_type.selectedIndex = curItemInfo.Type == 2 ? 1 : 0;

                
                var itemInfo = this.curItemInfo;
                if(itemInfo != null)
                {
                    var refId = itemInfo.Config.referencePricing[0][0];
                    // Type 2 listings are built from EnemyBaseVO, whose id goes in the second
                    // Creation slot with the first left 0; all other types put the ItemVO id in
                    // the first slot instead.
                    if(itemInfo.Type == 2) // 英雄
                    {
                        var itemData = new CommonConfigItemData();
                        itemData.Creation(0, itemInfo.EnemyBaseVO.id, itemInfo.Num, 0, 0, false, false);
                        setItemData(this.window.m_item_common, itemData);
                        this.window.m_txt_name.text = FGUIUtils.GetStringByLangID(itemInfo.EnemyBaseVO.name);
                    }
                    else
                    {
                        var itemData = new CommonConfigItemData();
                        itemData.Creation(itemInfo.ItemVO.id, 0, itemInfo.Num, 0, 0, false, false);
                        setItemData(this.window.m_item_common, itemData);
                        this.window.m_txt_name.text = FGUIUtils.GetStringByLangID(itemInfo.ItemVO.name);
                    }
                    this.window.m_lb_price.m_price.text = itemInfo.Price.ToString();
                    this.window.m_preNum.text = itemInfo.OderCount.ToString();
                    // Without an appointed player name, both player labels fall back to language
                    // string 80186.
                    this.window.m_lb_player.m_price.text = string.IsNullOrEmpty(itemInfo.AppointPlayerName) ? FGUIUtils.FormatStringByLangID(80186) : itemInfo.AppointPlayerName;
                    this.window.m_lb_player1.m_price.text = string.IsNullOrEmpty(itemInfo.AppointPlayerName) ? FGUIUtils.FormatStringByLangID(80186) : itemInfo.AppointPlayerName;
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

        private void OnAddSubClick(EventContext context)
        {
            // The sender's data is the +1 or -1 stored in Init; the result is clamped to 1..max,
            // e.g. max 3 and curNum 3 plus one gives 4 and then 3.
            var num = (int)(context.sender as GButton).data;
            this.curNum += num;
            this.curNum = this.curNum < 1 ? 1 : this.curNum;
            this.curNum = this.curNum > this.max ? this.max : this.curNum;

            refreshConsume();
        }

        private void refreshConsume()
        {
            if(this.curItemInfo != null)
            {
                this.window.m_txt_num.text = this.curNum.ToString();
                // Total cost is quantity times unit price, e.g. 3 × 50 shows 150.
                this.window.m_lb_lastPrice.m_price.text = (this.curNum * this.curItemInfo.Price).ToString();
            }
        }

        private void OnBuyClick(EventContext context)
        {
            if(curItemInfo != null)
            {
                // Listings that IsAppointToMe rejects only get notice 180040 with an empty
                // callback; no buy request is sent.
                if(!HotSingleton<AuctionModel>.Ins.IsAppointToMe(curItemInfo))
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180040, () =>{ return; });
                    return;
                }
                buy();
            }
        }
        
        private void buy()
        {
            // Sends the clamped quantity, not the listing's full Num.
            HotSingleton<AuctionModel>.Ins.Buy(curItemInfo, curNum);
        }

        private void onFocusOut(EventContext context)
        {
            // If the text does not parse, TryParse sets curNum to 0, which the next line raises to
            // 1; "99" with max 5 ends as 5.
            int.TryParse(window.m_txt_num.text, out this.curNum);
            this.curNum = this.curNum < 1 ? 1 : this.curNum;
            this.curNum = this.curNum > this.max ? this.max : this.curNum;

            refreshConsume();
        }

        private void OnCollectClick(EventContext context)
        {
            if(curItemInfo != null)
            {
                HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseCollect(curItemInfo.Id, curItemInfo.ServerId);
            }
        }

        private void OnPreBuyClick(EventContext context)
        {
            if(curItemInfo != null)
            {
                if(!HotSingleton<AuctionModel>.Ins.IsAppointToMe(curItemInfo))
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180040, () =>{ return; });
                    return;
                }

                // Index 0 means no pre-order yet (set from IsOrder in UpdateGoods); otherwise the
                // click asks confirmation 180005 and then requests cancelling the order.
                if(window.m_ctrl_preBuyStatus.selectedIndex == 0)
                {
                    preBuy();
                }
                else
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180005, () =>{
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseCancelOrder(curItemInfo.Id, curItemInfo.ServerId);
                    });
                }
            }
        }

        private void preBuy()
        {
            HotSingleton<AuctionModel>.Ins.PreBuy(curItemInfo);
        }

        public void OnTimer(FixedTimer fixedTimer)
        {
            if(curItemInfo != null)
            {
                // Redraws the time variable from curItemInfo.Time once per tick; the value only
                // changes when a refresh replaces curItemInfo.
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

        private void UpdateGoods()
        {
            if(curItemInfo != null)
            {
                // Looked up by Id in AuctionModel; a null result means the listing is gone, so the
                // count shows 0, curItemInfo stays null and later handlers do nothing.
                this.curItemInfo = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfo(curItemInfo.Id);
                if(curItemInfo == null)
                {
                    this.window.m_preNum.text = "0";
                    return;
                }

                // Page 1 of each controller marks an existing pre-order or a collected listing.
                this.window.m_ctrl_preBuyStatus.selectedIndex = curItemInfo.IsOrder() ? 1 : 0;
                this.window.m_ctrl_collect.selectedIndex = curItemInfo.IsCollected ? 1 : 0;
                this.window.m_preNum.text = curItemInfo.OderCount.ToString();
            }
        }
    }
