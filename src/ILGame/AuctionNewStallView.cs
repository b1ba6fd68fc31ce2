/*
 * Shows the listings of a stall, either the player's own stall or another role's, and lets the
 * user pick a listing, set a quantity and then buy, collect, pre-order or look up its seller. Show
 * picks the mode from its arguments, sets m_ctrl_stall and requests stall info from the stall
 * proxy. It then rebuilds the list through UpdateView and clicks the first row. That click stores
 * the listing in nowSelectStallGood, which the quantity, buy, collect and pre-buy handlers all
 * read. Events registered in AddListener rebuild the list and refresh the stall and role names
 * when the server replies.
 */
using System.Collections.Generic;
using Google.Protobuf.Collections;
using FairyGUI;
using BrinoVex;
using UnityEngine;

namespace ILGame
{
    public class AuctionNewStallView : UIViewBase
    {
        private UI_Auction.UI_AuctionStallView window;
        private AuctionNewWindow logicWindow;
        /// <summary>
        /// Quantity to buy. OnAddSubClick keeps it between 1 and max, and refreshConsume multiplies
        /// it by the unit price.
        /// </summary>
        private int curNum = 1;
        private int nowSelectItemNum = 0;
        /// <summary>
        /// The selected listing. While it is null, the buy, collect, pre-buy, seller-lookup,
        /// consume and timer handlers do nothing.
        /// </summary>
        private AuctionItemInfo nowSelectStallGood;
        /// <summary>
        /// Listings shown in the list. Rows whose index is at or past Count render as empty slots
        /// that ignore touches.
        /// </summary>
        private List<AuctionItemInfo> _stallList;
        PetDetailCom _petDetailCom;
        ItemDetailCom _itemDetailCom;
        public override void Init(GComponent ui, UIWindowBase logic)
        {
            base.Init(ui, logic);
            window = ui as UI_Auction.UI_AuctionStallView;
            window.m_stallList.itemRenderer = stallListRenderer;
            _petDetailCom = new PetDetailCom();
            _itemDetailCom = new ItemDetailCom();
            logicWindow = logic as AuctionNewWindow;
            _petDetailCom.Init(window.m_pet_detail.m_cnt_petDetail,logicWindow);
            _itemDetailCom.Init(window.m_item_detail, logicWindow);
            window.m_buyBtn.onClick.Add(buyBtnClick);
            // Both quantity buttons share one handler, which adds the step stored in the button's
            // data: +1 here and -1 for the subtract button.
            window.m_btn_add_num.onClick.Add(OnAddSubClick);
            window.m_btn_add_num.data = 1;
            window.m_btn_sub_num.onClick.Add(OnAddSubClick);
            window.m_btn_sub_num.data = -1;
            window.m_btn_buy.onClick.Add(OnBuyClick);
            window.m_btn_collect.onClick.Add(OnCollectClick);
            window.m_btn_pre_buy.onClick.Add(OnPreBuyClick);
            window.m_alterStallName.onClick.Add(alterStallNameClick);
        }
        
        /// <summary>
        /// The goods-list event rebuilds the list. The own-stall and other-stall replies fill the
        /// stall-name and role-name labels.
        /// </summary>
        public override  void AddListener()
        {
            EventDispatcher.AddEventListener(EventID.Auction_GoodsList,UpdateView);
            EventDispatcher.AddEventListener<ProtoVO.AckMyStallInfo>(EventID.SetUpAStall_Update, UpdateMyName);
            EventDispatcher.AddEventListener<ProtoVO.AckOtherStallInfo>(EventID.PurchaseStall_Update, UpdateOtherName);
        }
        
        /// <summary>
        /// The same delegates are removed, so the handlers detach when the view is hidden.
        /// </summary>
        public override  void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.Auction_GoodsList, UpdateView);
            EventDispatcher.RemoveEventListener<ProtoVO.AckMyStallInfo>(EventID.SetUpAStall_Update, UpdateMyName);
            EventDispatcher.RemoveEventListener<ProtoVO.AckOtherStallInfo>(EventID.PurchaseStall_Update, UpdateOtherName);
        }
        
        /// <summary>
        /// Role whose stall is being viewed. UpdateView reads it only while m_ctrl_stall is on page
        /// 2.
        /// </summary>
        private int roleId;
        public override void Show(params object[] data)
        {
            // Another role's stall is shown only when a second argument exists, is positive and
            // differs from the local role id. For example, Show(x, 0) or Show(x, ownRoleId) takes
            // the own-stall branch.
            if (data != null && data.Length >= 2 && (int)data[1] != HotSingleton<PlayerModel>.Ins.PlayerData.RoleId && (int)data[1] > 0)
            {
                // Page 2 is the other-stall view. In the other branch, page 1 means the own stall
                // has listings and page 0 means it has none.
                window.m_ctrl_stall.selectedIndex = 2;
                roleId = (int)data[1];
                if (roleId > 0)
                {
                    HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOtherStallInfo(roleId);
                }
            }
            else
            {
                _stallList = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfosOnSell();
                if (_stallList != null && _stallList.Count > 0)
                {
                    window.m_ctrl_stall.selectedIndex = 1;
                }
                else
                {
                    window.m_ctrl_stall.selectedIndex = 0;
                }
                HotSingleton<ProxyMgr>.Ins.stallProxy.ReqMyStallInfo();
            }
            // UpdateView picks which list to load from the page index set above, so it must run
            // after that branch.
            UpdateView();
            // Clicking the first row selects its listing, which fills the detail panel and the
            // price before the user touches anything.
            if (window.m_stallList.numItems > 0)
            {
                window.m_stallList.GetChildAt(0).asButton.onClick.Call();
            }
        }

        public override void Close()
        {
            
        }

        /// <summary>
        /// Stock of the selected listing, used as the upper bound of curNum.
        /// </summary>
        private int max;
        /// <summary>
        /// Type 2 listings are pets, built from their enemy base id and shown without an equipment
        /// magic icon. Other listings are built from the item config id.
        /// </summary>
        private void stallListRenderer(int index, GObject obj)
        {
            var item = obj as UI_Auction.UI_Props;
            if (index < _stallList.Count)
            {
                var good = _stallList[index];
                item.m_isTypeCon.selectedIndex = 1;
                if (good != null)
                {
                    if (good.Type == 2)
                    {
                        CommonConfigItemData itemData = new CommonConfigItemData().Creation(0, good.EnemyBaseVO.id, good.Num, 0, good.PetData.Binding);
                        logicWindow.setItemData(item.m_Icon, itemData);
                        item.m_petName.text = HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseName(good.EnemyBaseVO.id);
                        FGUIUtils.TryShowEquipMagicIcon(item.m_Icon, null);
                    }
                    else
                    {
                        CommonConfigItemData cfg = new CommonConfigItemData().Creation(good.ItemData.ConfigId, 0, good.Num, 0, good.ItemData.Bind);
                        logicWindow.setItemData(item.m_Icon, cfg);
                        item.m_petName.text = FGUIUtils.GetItemName(good.ItemData.ConfigId);
                        FGUIUtils.TryShowEquipMagicIcon(item.m_Icon, good.ItemData);
                    }
                    item.m_resourceBtn.title = good.Price.ToString();
                    item.m_resourceBtn.icon = FGUIUtils.GetCoinUrl(good.CoinType);
                }

                item.touchable = true;
            }
            else
            {
                item.m_isTypeCon.selectedIndex = 0;
                item.touchable = false;
            }

            // The row index is stored so that stallListRendeClick can find its listing in
            // _stallList.
            item.data = index;
            item.onClick.Add(stallListRendeClick);
        }

        /// <summary>
        /// The index is checked against the current _stallList, which UpdateView may have replaced
        /// since the row was rendered. An out-of-range row clears the selection.
        /// </summary>
        private void stallListRendeClick(EventContext obj)
        {
            int index = (int)(obj.sender as GObject).data;
            if (index < _stallList.Count)
            {
                AuctionItemInfo good = _stallList[index];
                window.m_price.text = good.Price.ToString();
                window.m_putAway.title = good.Price.ToString();
                window.m_putAway.icon = FGUIUtils.GetCoinUrl(good.CoinType);
                window.m_price.icon = FGUIUtils.GetCoinUrl(good.CoinType);
                // The quantity resets to one here, as does curNum, which the price and purchase use.
                nowSelectItemNum = 1;
                curNum = 1;
                if (good.Type == 2)
                {
                    // Page 2 of m_ctrl_type shows the pet detail and page 1 the item detail.
                    window.m_ctrl_type.selectedIndex = 2;
                    _petDetailCom.Update(good.PetData);
                }
                else
                {
                    window.m_ctrl_type.selectedIndex = 1;
                    _itemDetailCom.Update(good.ItemData);
                }

                // For example, a listing with Num 5 allows quantities from 1 to 5.
                max = good.Num;
                nowSelectStallGood = good;

                window.m_ctrl_collect.selectedIndex = nowSelectStallGood.IsCollected ? 1 : 0;
                // Buy state 0 is used while the listing's Time is above zero, and 1 once it
                // reaches zero.
                window.m_ctrl_buyState.selectedIndex = nowSelectStallGood.Time>0? 0 : 1;
                window.m_ctrl_preBuyStatus.selectedIndex = nowSelectStallGood.IsOrder() ? 1 : 0;
                refreshConsume();
                return;
            }

            nowSelectStallGood = null;
        }

        /// <summary>
        /// Reloads the list for the current mode and sets numItems, which re-renders the rows. It
        /// then fetches the selected listing again by Id so its buy, pre-order and collect states
        /// match the new data. If the model no longer has that Id, the selection becomes null.
        /// </summary>
        public void UpdateView()
        {
            if (window.m_ctrl_stall.selectedIndex == 2)
            {
                _stallList = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfosByRoldId(roleId);
            }
            else
            {
                _stallList = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfosOnSell();
            }
            if (_stallList != null)
            {
                window.m_stallList.numItems = _stallList.Count;
            }
            else
            {
                window.m_stallList.numItems = 0;
            }
            if (nowSelectStallGood!=null)
            {
                nowSelectStallGood = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfo(nowSelectStallGood.Id);
                if (nowSelectStallGood != null)
                {
                    window.m_ctrl_buyState.selectedIndex = nowSelectStallGood.Time > 0 ? 0 : 1;
                    window.m_ctrl_preBuyStatus.selectedIndex = nowSelectStallGood.IsOrder() ? 1 : 0;
                    window.m_ctrl_collect.selectedIndex = nowSelectStallGood.IsCollected ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// m_ctrl_btnState follows the stall status that UpdateMyName receives. State 0 opens the
        /// stall with the typed name for the first BoothTime entry times 60 (for example, 120
        /// becomes 7200). State 1 packs the stall up, and state 2 does nothing.
        /// </summary>
        private void buyBtnClick()
        {
            switch (window.m_ctrl_btnState.selectedIndex)
            {
                case 0: HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOutStall(window.m_stallName.text, ConfigExchangeGlobalTableVO.BoothTime[0] * 60); break;
                case 1: HotSingleton<ProxyMgr>.Ins.stallProxy.ReqPackupStall(); break;
                case 2: break;
            }
        }

        /// <summary>
        /// The lower clamp runs before the upper one. For example, with curNum 5 and max 5, a +1
        /// gives 6 and then 5. When max is 0 the upper clamp runs last, so curNum ends at 0.
        /// </summary>
        private void OnAddSubClick(EventContext context)
        {
            var value = (int)(context.sender as GButton).data;
            curNum += value;
            curNum = curNum < 1 ? 1 : curNum;
            curNum = curNum > max ? max : curNum;
            refreshConsume();
        }

        /// <summary>
        /// Shows the quantity and the total price, for example 3 × 150 = 450. The appointed-player
        /// label shows the listing's appointed name, or the language-table text 80186 when that
        /// name is empty.
        /// </summary>
        private void refreshConsume()
        {
            if (nowSelectStallGood == null) return;
            window.m_txt_num.text = curNum.ToString();
            window.m_price.text = (curNum * nowSelectStallGood.Price).ToString();
            window.m_lb_player.m_price.text =string.IsNullOrEmpty(nowSelectStallGood.AppointPlayerName)? FGUIUtils.FormatStringByLangID(80186) : nowSelectStallGood.AppointPlayerName;
        }

        /// <summary>
        /// The selected listing and the current quantity go to AuctionModel.Buy.
        /// </summary>
        private void OnBuyClick(EventContext context)
        {
            if (nowSelectStallGood != null)
            {
                HotSingleton<AuctionModel>.Ins.Buy(nowSelectStallGood, curNum);
            }
        }

        private void OnCollectClick(EventContext context)
        {
            if (nowSelectStallGood != null)
            {
                HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseCollect(nowSelectStallGood.Id, nowSelectStallGood.ServerId);
            }
        }

        /// <summary>
        /// Pre-buy status 0 means no order yet, so a click places one. Otherwise the user confirms
        /// notice 180005 before the order is cancelled. The callback reads the selection at the
        /// time of confirmation.
        /// </summary>
        private void OnPreBuyClick(EventContext context)
        {
            if (nowSelectStallGood != null)
            {
                if (window.m_ctrl_preBuyStatus.selectedIndex == 0)
                {
                    HotSingleton<AuctionModel>.Ins.PreBuy(nowSelectStallGood);
                }
                else
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180005, () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseCancelOrder(nowSelectStallGood.Id,nowSelectStallGood.ServerId);
                    });
                }
            }
        }

        /// <summary>
        /// Searches for the seller by the listing's PlayerId, passed as a string.
        /// </summary>
        private void alterStallNameClick()
        {
            if (nowSelectStallGood != null)
            {
                HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(nowSelectStallGood.PlayerId.ToString() , 0);
            }
        }

        /// <summary>
        /// Each label is overwritten only when its flag is set. A label without a flag keeps its
        /// previous text.
        /// </summary>
        public void UpdateOtherName(ProtoVO.AckOtherStallInfo data)
        {
            if (data != null && data.StallInfoFlag_)
            {
                if (data.StallInfo.StallNameFlag_)
                {
                    window.m_stallName.text = data.StallInfo.StallName;
                }

                if (data.StallInfo.RoleNameFlag_)
                {
                    window.m_playerName.text = data.StallInfo.RoleName;
                }
            }
        }

        public void UpdateMyName(ProtoVO.AckMyStallInfo data)
        {
            if (data != null && data.StallInfoFlag_)
            {
                if (data.StallInfo.StallNameFlag_)
                {
                    window.m_stallName.text = data.StallInfo.StallName;
                }

                if (data.StallInfo.RoleNameFlag_)
                {
                    window.m_playerName.text = data.StallInfo.RoleName;
                }

                // The open or pack-up button follows the own stall's status only when another
                // role's stall is not being shown.
                if (window.m_ctrl_stall.selectedIndex != 2)
                {
                    window.m_ctrl_btnState.selectedIndex = data.StallInfo.Status;
                }
            }
        }

        /// <summary>
        /// Each call rewrites the countdown text from the selected listing's remaining Time.
        /// </summary>
        public void OnTimer(Zero.FixedTimer fixedTimer)
        {
            if (nowSelectStallGood != null)
            {
                window.m_txt_time.SetVar("time", Utils.TimeHourMinuteSec(nowSelectStallGood.Time)).FlushVars();
            }
        }
    }
}
