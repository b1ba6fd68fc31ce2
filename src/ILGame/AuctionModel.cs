/*
 * Keeps the client-side state of the trading house: the live goods from the server, one
 * placeholder per configured tradable good, the player's stall slots, favourites and the sell and
 * buy review lists. Server replies enter through UpdateAuctionData, SetStallCount,
 * UpdateReviewList and UpdateAuctionRecord, which replace stored state and then raise a game event
 * so views can redraw. Views read back through methods and getters such as AllAuctionItemInfoList,
 * RefreshAuctionItemInfoList and the bag and pet sell lists, which build or regroup lists on each
 * call. PreBuy, Buy and Sell compute the amounts shown, open confirmation dialogs, and send a
 * request only from the confirm callback.
 */
using UnityEngine;
using System.Collections.Generic;
using Zero;
using BrinoVex;
using ProtoVO;
using System.Linq;
using FairyGUI;
using System;
namespace ILGame
{
    /// <summary>
    /// One shared instance comes through HotSingleton. The lists below are owned here and handed
    /// out by reference, so a caller that changes a returned list changes the model.
    /// </summary>
    public  class AuctionModel :HotSingleton<AuctionModel>
    {
        /// <summary>
        /// Goods grouped by their Type. RefreshAuctionItemInfoList rebuilds it from scratch, and it
        /// stays empty until that method has been called.
        /// </summary>
        private Dictionary<int, List<AuctionItemInfo>> auctionItemInfoDic = new Dictionary<int, List<AuctionItemInfo>>();
        public Dictionary<int, List<AuctionItemInfo>> AuctionItemInfoDic
        {
            get { return auctionItemInfoDic; }
        }

        /// <summary>
        /// Live goods from the last UpdateAuctionData, kept in server order. Destroy and every
        /// update clear it.
        /// </summary>
        private List<AuctionItemInfo> mainAuctionItemInfoList = new List<AuctionItemInfo>();
        /// <summary>
        /// One placeholder per configured good that passes IsShow, built once in Init.
        /// AllAuctionItemInfoList uses these to list goods that have no live entry.
        /// </summary>
        private List<AuctionItemInfo> emptyAuctionItemInfoList = new List<AuctionItemInfo>();
        public List<AuctionItemInfo> EmptyAuctionItemInfoList
        {
            get { return emptyAuctionItemInfoList; }
        }
        /// <summary>
        /// Stall slots, in slot order. State 0 holds a good marked IsMySelf, state 1 is an open
        /// empty slot and state 2 is a slot past the open count, as Init and UpdateAuctionData set
        /// them.
        /// </summary>
        private List<AuctionItemInfo> stallInfoList;
        public List<AuctionItemInfo> StallInfoList {
            get {
                return stallInfoList;
            }
        }
        public int OpenStallNum { set; get; }
        public int OpenStallMaxNum { set; get; }
        public int LeftAppointCount { set; get; }
        public int LeftBeAppointCount { set; get; }

        /// <summary>
        /// Holds the server countdown together with the server time it arrived. CountDown subtracts
        /// the time that has passed since then.
        /// </summary>
        private int countDown = 0;
        private int updateTime = HotSingleton<ZeroTimerManager>.Ins.ServerTime;
        public int CountDown
        {
            get
            {
                // Example: countDown 600 received at server time 1000 and read at 1100 gives 500.
                // No clamp is applied, so the value goes below zero once it runs out.
                return countDown - (HotSingleton<ZeroTimerManager>.Ins.ServerTime - updateTime);
            }
        }
        /// <summary>
        /// Live goods keyed by Id, filled alongside mainAuctionItemInfoList. Favourite marking and
        /// GetAuctionItemInfo look goods up here.
        /// </summary>
        private Dictionary<int, AuctionItemInfo> _pbDataDic = new Dictionary<int, AuctionItemInfo>();
        private List<AuctionItemInfo> collectList = new List<AuctionItemInfo>();
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Init()
        {
            // Every configured good gets a placeholder, but only those whose IsShow is true are
            // kept.
            List<int> list = HotSingleton<ConfigStockExchangeMgr>.Ins.Dic.Keys.ToList<int>();
            for (int i = 0; i < list.Count; i++)
            {
              AuctionItemInfo info=  new AuctionItemInfo(list[i]);
                if (info.IsShow())
                {
                    emptyAuctionItemInfoList.Add(info);
                }
            }
         
            
            // Creates the stall list if it is absent and clears it, so running Init again does not
            // double the slots.
            if (stallInfoList == null) {
                stallInfoList = new List<AuctionItemInfo>();
            }
            stallInfoList.Clear();
            // Both counts come from the first element of the global config arrays. OpenStallMaxNum
            // fixes how many slots exist and OpenStallNum how many of them are usable.
            OpenStallNum = ConfigExchangeGlobalTableVO.NumberBooths[0];
            OpenStallMaxNum = ConfigExchangeGlobalTableVO.NumberBoothsMax[0];
            for (int i = 0; i < OpenStallMaxNum; i++) {
                var vo = new AuctionItemInfo(0);
                // Example: 2 open out of 4 gives states 1, 1, 2, 2. Placeholders use config id 0.
                vo.SetStallState(i < OpenStallNum ? 1 : 2);
                stallInfoList.Add(vo);
            }
        }

        /// <summary>
        /// 拍卖所有商品需要重新拉取数据
        /// </summary>
        public override void Destroy()
        {
            // Only the live list and its Id map are cleared. The stall, favourite and review lists
            // keep their contents until the next server update.
            mainAuctionItemInfoList.Clear();
            this._pbDataDic.Clear();
        }

        /// <summary>
        /// 获取商品
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public List<AuctionItemInfo> GetAuctionItemInfos(int configId)
        {
            // Returns null, not an empty list, when no live good has this config id, so callers
            // must check for null.
            List<AuctionItemInfo> list =null;
            for (int i = 0; i < mainAuctionItemInfoList.Count; i++)
            {
                if (configId==mainAuctionItemInfoList[i].ConfigId)
                {
                    if (list==null)
                    {
                        list = new List<AuctionItemInfo>();
                    }
                    list.Add(mainAuctionItemInfoList[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// 所有在交易所商品
        /// </summary>
        /// <returns></returns>
        public List<AuctionItemInfo> AllAuctionItemInfoList(bool isFilter = false)
        {
            List <AuctionItemInfo> allList = null;
            if (isFilter)
            {
                // With isFilter the live list itself is returned, not a copy.
                allList = this.mainAuctionItemInfoList;
            }
            else
            {
                // The placeholders are copied so emptyAuctionItemInfoList stays unchanged, then
                // any placeholder whose config id already has live goods is dropped. Example:
                // placeholders for configs 10, 11 and 12 plus live goods of config 11 give
                // placeholders 10 and 12 and every live good of 11.
                allList = new List<AuctionItemInfo>(this.emptyAuctionItemInfoList);
                for (int i = 0; i < mainAuctionItemInfoList.Count; i++)
                {
                    allList.RemoveAll(info => { return info.ConfigId == mainAuctionItemInfoList[i].ConfigId; });
                }
                allList.AddRange(this.mainAuctionItemInfoList);
                // Sorted ascending by Num. List.Sort is not stable, so entries with equal Num may
                // come out in any order.
                allList.Sort(delegate (AuctionItemInfo a, AuctionItemInfo b) { return a.Num.CompareTo(b.Num); });
            }
           
            return allList;
        }
        public void RefreshAuctionItemInfoList(bool isDisplay, bool isFilter = false)
        {
            // The grouping is cleared first, so each call replaces every Type group.
            auctionItemInfoDic.Clear();
            List<AuctionItemInfo> list = AllAuctionItemInfoList(isFilter);
            for (int i = 0; i < list.Count; i++)
            {
                AuctionItemInfo info = list[i];
                if (isDisplay)
                {
                    // In display mode an entry needs IsPublicShow, and with isFilter it also needs
                    // Time above zero. Without isDisplay every entry is grouped.
                    if (info.IsPublicShow&&(!isFilter|| info.Time > 0))
                    {
                        if (!auctionItemInfoDic.ContainsKey(info.Type))
                        {
                            auctionItemInfoDic.Add(info.Type, new List<AuctionItemInfo>());
                        }
                        auctionItemInfoDic[info.Type].Add(info);
                    }
                }
                else
                {
                    if (!auctionItemInfoDic.ContainsKey(info.Type))
                    {
                        auctionItemInfoDic.Add(info.Type, new List<AuctionItemInfo>());
                    }
                    auctionItemInfoDic[info.Type].Add(info);
                }
            }
        }
        public int GetAuctionItemInfoListSellNum(List<AuctionItemInfo> list,bool isDisplay)
        {
            // Null or empty input gives 0.
            if (list==null||list.Count==0)
            {
                return 0;
            }
            int num = 0;
            for (int i = 0; i < list.Count; i++)
            {
                var info = list[i];
                if (info!=null)
                {
                    // In display mode only entries with Time above zero count, and null entries
                    // are skipped in both modes. Example: Num 3 with Time 0 and Num 5 with Time 10
                    // give 5 when displaying and 8 otherwise.
                    if (isDisplay)
                    {
                        if (info.Time > 0)
                        {
                            num = num + info.Num;
                        }
                    }
                    else
                    {
                        num = num + info.Num;
                    }
                }
            }
            return num;
        }

        public List<AuctionItemInfo> GetAuctionItemInfosOnSell() {
            // Returns the state-0 slots, which UpdateAuctionData fills from live goods marked
            // IsMySelf.
            return stallInfoList.FindAll(info => {
                return info.StallState == 0;
            });
        }
        public List<AuctionItemInfo> GetDisplayItemInfoList() {
            List<AuctionItemInfo> temp = null;
            // Gives null when the live list is empty. Otherwise it gives the live goods with Time
            // above zero, which may be an empty list.
            if (mainAuctionItemInfoList != null && mainAuctionItemInfoList.Count > 0) {
                temp = mainAuctionItemInfoList.FindAll(info => {
                    return info.Time>0;
                });
            }
            return temp;
        }

        private List<AuctionItemInfo> sellReviewList = new List<AuctionItemInfo>();
        public List<AuctionItemInfo> SellReviewList {
            get {
                return sellReviewList;
            }
        }
        private List<AuctionItemInfo> buyReviewList = new List<AuctionItemInfo>();
        public List<AuctionItemInfo> BuyReviewList {
            get {
                return buyReviewList;
            }
        }

        public List<AuctionItemInfo> CollectList {
            get {
                return collectList;
            }
        }

        /// <summary>
        /// 可以上架的道具列表
        /// </summary>
        private List<AuctionItemInfo> itemCanSellList = new List<AuctionItemInfo>();
        public List<AuctionItemInfo> ItemCanSellList {
            get {
                // The list is cleared and rebuilt on every get, so a list obtained earlier changes
                // under its holder. Each get also creates new AuctionItemInfo objects.
                if (itemCanSellList == null) {
                    itemCanSellList = new List<AuctionItemInfo>();
                }
                itemCanSellList.Clear();
                for (int i = 0; i < HotSingleton<ConfigStockExchangeMgr>.Ins.ExchangeVos.Count; i++)
                {
                    var cVo = HotSingleton<ConfigStockExchangeMgr>.Ins.ExchangeVos[i];
                    // Each exchange config is matched to bag items by its contentOnShelves config
                    // id, giving one entry per bag item.
                    var list = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(cVo.contentOnShelves);
                    for (int j = 0; j < list.Count; j++)
                    {
                        var info = new AuctionItemInfo(cVo.id);
                        var item = list[j];
                        bool isEquipCanSell = item.canSellInAuction();
                        // Besides passing canSellInAuction, equipment must also have Character
                        // above zero.
                        if (item.isEquipItem())
                        {
                            isEquipCanSell = isEquipCanSell && item.Character>0;
                        }
                        if (isEquipCanSell)
                        {
                                info.SetBagItemData(item);
                                itemCanSellList.Add(info);
                        }
                    }
                }
           
                return itemCanSellList;
            }
        }

        private List<AuctionItemInfo> petCanSellList = new List<AuctionItemInfo>();
        public List<AuctionItemInfo> PetCanSellList {
            get {
                if (petCanSellList == null) {
                    petCanSellList = new List<AuctionItemInfo>();
                }
                petCanSellList.Clear();
                // Rebuilt on every get, like ItemCanSellList.
                var plist = HotSingleton<PetModel>.Ins.getPetListData();
                for (int i = 0; i < HotSingleton<ConfigStockExchangeMgr>.Ins.ExchangeVos.Count; i++)
                {
                    var cVo = HotSingleton<ConfigStockExchangeMgr>.Ins.ExchangeVos[i];
                    var info = new AuctionItemInfo(cVo.id);
                    // Only configs with Type 2 are paired with pets, by matching the pet's
                    // EnemyBaseId to the config's EnemyBaseVO id. The first info only tests the
                    // config, and a fresh entry is made for each matching pet.
                    if (info.Config!=null&& info.Type == 2)
                    {
                        for (int j = 0; j < plist.Count; j++)
                        {
                            PetData pd = plist[j];
                            if (info.EnemyBaseVO != null && pd.EnemyBaseId == info.EnemyBaseVO.id)
                            {
                                AuctionItemInfo petInfo = new AuctionItemInfo(cVo.id);
                                petInfo.SetPetData(pd);
                                petCanSellList.Add(petInfo);
                            }
                        }
                    }
                }
                return petCanSellList;
            }
        }

        /// <summary>
        /// 根据玩家Id获取商单列表
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public List<AuctionItemInfo> GetAuctionItemInfosByRoldId(int roleId)
        {
            // As with GetAuctionItemInfos, returns null when no live good matches on PlayerId.
            List<AuctionItemInfo> list = null;
            for (int i = 0; i < mainAuctionItemInfoList.Count; i++)
            {
                if (roleId == mainAuctionItemInfoList[i].PlayerId)
                {
                    if (list == null)
                    {
                        list = new List<AuctionItemInfo>();
                    }
                    list.Add(mainAuctionItemInfoList[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// 更新交易物品数据
        /// </summary>
        /// <param name="pbData"></param>
        public void UpdateAuctionData(AckTradeHouseInfo pbData)
        {
            // The server booth count replaces OpenStallNum before the slots are rebuilt below.
            OpenStallNum = pbData.BoothCount;
            // All four collections are cleared together so that they describe the same reply.
            mainAuctionItemInfoList.Clear();
            stallInfoList.Clear();
            _pbDataDic.Clear();
            collectList.Clear();
            int curLength = 0;
            for (int i = 0; i < pbData.Goods.Count; i++)
            {
                var uniqueId = pbData.Goods[i].Id;
                AuctionItemInfo info = null;
                info = new AuctionItemInfo(pbData.Goods[i]);
                mainAuctionItemInfoList.Add(info);
                // Dictionary.Add throws if two goods share an Id, which would stop the update with
                // the lists only partly filled.
                _pbDataDic.Add(info.Id, info);
                // Favourite flags are reset here and then set again from CollectUniqueIds below.
                info.SetCollect(false);
                if (info.IsMySelf) {
                    info.SetStallState(0);
                    stallInfoList.Add(info);
                }
            }
            // Favourite ids that match no live good are ignored.
            for (int i = 0; i < pbData.CollectUniqueIds.Count; i++) {
                int unId = pbData.CollectUniqueIds[i];
                if (_pbDataDic.ContainsKey(unId)) {
                    _pbDataDic[unId].SetCollect(true);
                    collectList.Add(_pbDataDic[unId]);
                }
            }
            // Goods marked IsMySelf take the first slots, and the rest are padded up to
            // OpenStallMaxNum from Init. Example: max 5, 3 open and one own good give states 0, 1,
            // 1, 2, 2. If own goods already reach the max, nothing is added.
            curLength = stallInfoList.Count;
            for (int i = 0; i < OpenStallMaxNum; i++) {
                AuctionItemInfo ivo = null;
                if (i >= curLength) {
                    if (i < OpenStallNum) {
                        ivo = new AuctionItemInfo(0);
                        ivo.SetStallState(1);
                    } else {
                        ivo = new AuctionItemInfo(0);
                        ivo.SetStallState(2);
                    }
                    stallInfoList.Add(ivo);
                }
            }
          
            LeftAppointCount = pbData.AppointCount;
            LeftBeAppointCount = pbData.BeAppointCount;
            // Stores the countdown with the current server time so CountDown can age it.
            countDown = pbData.CrossOpen;
            updateTime = HotSingleton<ZeroTimerManager>.Ins.ServerTime;
            // Views are notified only after every list and counter is in place.
            EventID.Auction_GoodsList.gameEventNotifyAll();
        }

        public AuctionItemInfo GetAuctionItemInfo(int id)
        {
            // Only live goods are in this map, so placeholders and review entries give null.
            if (_pbDataDic.ContainsKey(id))
            {
                return _pbDataDic[id];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 设置摊位数量
        /// </summary>
        /// <param name="pbData"></param>
        public void SetStallCount(AckTradeHouseBooth pbData) {
            OpenStallNum = pbData.BoothCount;
            // Only the slot at index OpenStallNum minus one is opened, and only when it is in
            // range and in state 2. Example: a booth count of 4 turns slot 3 from state 2 to 1,
            // and a count of 1 changes nothing.
            if (OpenStallNum > 1 && OpenStallNum - 1 < stallInfoList.Count && stallInfoList[OpenStallNum - 1].StallState == 2) {
                stallInfoList[OpenStallNum - 1].SetStallState(1);
            }
            EventID.Auction_GoodsList.gameEventNotifyAll();
        }

        /// <summary>
        /// 更新交易记录
        /// </summary>
        /// <param name="pbData"></param>
        public void UpdateAuctionRecord(AckTradeHouseRecord pbData)
        {
            // No state is kept here; the reply is passed straight to listeners.
            EventID.Auction_TradeRecords.gameEventNotifyAll(pbData);
        }

        //是否满足开启交易所
        public bool IsCanSellInAuction()
        {
            // Both thresholds must be met. Transmigration is checked against the first column and
            // level against the second, each on its own, so a higher transmigration does not make
            // up for a lower level.
            if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration >= ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 0]
                   && HotSingleton<PlayerModel>.Ins.PlayerData.Level >= ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 1])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 更新审核列表
        /// </summary>
        /// <param name="pbData"></param>
        public void UpdateReviewList(AckTradeHouseAuditList pbData)
        {
            // Both review lists are rebuilt from the reply each time.
            sellReviewList.Clear();
            buyReviewList.Clear();
            for (int i = 0; i < pbData.SaleGoods.Count; i++)
            {
                sellReviewList.Add(new AuctionItemInfo(pbData.SaleGoods[i]));
            }
            for (int i = 0; i < pbData.BuyGoods.Count; i++)
            {
                buyReviewList.Add(new AuctionItemInfo(pbData.BuyGoods[i]));
            }
            Log.Zero1("出售审核列表：" + sellReviewList.Count);
            Log.Zero1("购买审核列表：" + buyReviewList.Count);
            EventID.Auction_ReviewList.gameEventNotifyAll();
        }

        /// <summary>
        /// 是否是给我的挂售
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool IsAppointToMe(AuctionItemInfo info)
        {
            // Null gives false. An AppointPlayerId of 0 means the good is open to anyone and gives
            // true; otherwise it must equal the current RoleId.
            if (info!=null && info.AppointPlayerId == 0)
            {
                return true;
            }
            else if (info != null && (info.AppointPlayerId != 0) && info.AppointPlayerId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
            {
                return true;
            }
            return false;
        }
        public void PreBuy(AuctionItemInfo goodsInfo)
        {
            // The coin config supplies the icon shown in the dialog. Without it, nothing is shown
            // or sent.
            var cVo = ConfigItemMgr.Ins.getVO(goodsInfo.CoinType);
            if (cVo==null)
            {
                return;
            }
            // When the good is appointed to this role, a first dialog shows LeftBeAppointCount and
            // the DealSpecifyNum limit, and the price dialog opens only after that one is
            // confirmed.
            if (goodsInfo.AppointPlayerId== HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)//优惠购买
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180043, () =>
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(180000, () =>
                    {
                        // The request is sent only from the inner confirm callback, so cancelling
                        // either dialog sends nothing.
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHousePreOrder(goodsInfo.Id, goodsInfo.ServerId);
                    }, null, new object[] { cVo.icon, goodsInfo.Price });
                }, null, new object[] { LeftBeAppointCount, ConfigExchangeGlobalTableVO.DealSpecifyNum[0] });
            }
            else
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180000, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHousePreOrder(goodsInfo.Id, goodsInfo.ServerId);
                }, null, new object[] { cVo.icon, goodsInfo.Price });
            }
        }
        public void Buy(AuctionItemInfo goodsInfo, int curNum)
        {
            var cVo = ConfigItemMgr.Ins.getVO(goodsInfo.CoinType);
            if (cVo == null)
            {
                return;
            }
            // Uses the same two-step flow as PreBuy, but the dialog shows the total of Price times
            // curNum, for example 120 times 3 is 360. Confirming sends the buy and closes
            // AuctionNewBuyWindow.
            if (goodsInfo.AppointPlayerId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)//优惠购买
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180043, () =>
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(180001, () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseBuy(goodsInfo.Id, curNum, goodsInfo.ServerId);
                        WindowManager.Instance.Close<AuctionNewBuyWindow>();
                    }, null, new object[] { cVo.icon, goodsInfo.Price * curNum });
                }, null, new object[] { LeftBeAppointCount, ConfigExchangeGlobalTableVO.DealSpecifyNum[0] });
            }
            else
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180001, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseBuy(goodsInfo.Id, curNum, goodsInfo.ServerId);
                    WindowManager.Instance.Close<AuctionNewBuyWindow>();
                }, null, new object[] { cVo.icon, goodsInfo.Price * curNum });
            }
        }

        /// <summary>
        /// 上架出售
        /// </summary>
        /// <param name="goodsInfo"></param>
        /// <param name="curPrice"></param>
        /// <param name="curNum"></param>
        /// <param name="roleId"></param>
        public void Sell(AuctionItemInfo goodsInfo, long curPrice, int curNum,int roleId)
        {
            // A null good does nothing.
            if (goodsInfo!=null)
            {
                int type = goodsInfo.Type;
                //计算预支付的佣金
                float yyj = (curPrice / 100f);
                ConfigItemVO yyjVo = ConfigItemMgr.Ins.getVO(ConfigExchangeGlobalTableVO.Deposit[0, 0]);
                int yyjNum = (int)(yyj * ConfigExchangeGlobalTableVO.Deposit[0, 1]);
                yyjNum = yyjNum > ConfigExchangeGlobalTableVO.DepositMax[0, 1] ? ConfigExchangeGlobalTableVO.DepositMax[0, 1] : yyjNum;
                var wVo = ConfigItemMgr.Ins.getVO(ConfigExchangeGlobalTableVO.Premium[0, 0]);
                int wnum = ConfigExchangeGlobalTableVO.Premium[0, 1];

                //超额佣金
                ConfigItemVO cycVo = ConfigItemMgr.Ins.getVO(ConfigExchangeGlobalTableVO.StallFee[0, 0]);
                // Worked the same way from the StallFee rate and capped at StallFeeMax.
                int cycNum = (int)((curPrice / 100f) * ConfigExchangeGlobalTableVO.StallFee[0, 1]);
                cycNum = cycNum >= ConfigExchangeGlobalTableVO.StallFeeMax[0, 1] ? ConfigExchangeGlobalTableVO.StallFeeMax[0, 1] : cycNum;

                //计算展示时间
                int timeNum = 0;
                int time = 0;
                bool canGift = false;
                // Type 1 looks up the period by equipment Character, type 2 by pet MeltQuality,
                // and any other type by item quality. The first matching row wins, and no match
                // leaves time at 0.
                if (type == 1)
                {
                    for (int j = 0; j < ConfigExchangeGlobalTableVO.EquipPurchasePeriod.GetLength(0); j++)
                    {
                        var id = ConfigExchangeGlobalTableVO.EquipPurchasePeriod[j, 0];
                        var equipItem = goodsInfo.ItemData as EquipItem;
                        if (id == equipItem.Character)
                        {
                            time = ConfigExchangeGlobalTableVO.EquipPurchasePeriod[j, 1];
                            break;
                        }
                    }
                    canGift = true;
                }
                else if (type == 2)
                {
                    //是否显示宠物展示时间
                    for (int j = 0; j < ConfigExchangeGlobalTableVO.PetPurchasePeriod.GetLength(0); j++)
                    {
                        if (ConfigExchangeGlobalTableVO.PetPurchasePeriod[j, 0] == goodsInfo.PetData.MeltQuality)
                        {
                            time = ConfigExchangeGlobalTableVO.PetPurchasePeriod[j, 1];
                            break;
                        }
                    }
                    canGift = true;
                }
                else//物品
                {
                    for ( int j = 0; j < ConfigExchangeGlobalTableVO.PurchasePeriod.GetLength(0); j++)
                    {
                        if (ConfigExchangeGlobalTableVO.PurchasePeriod[j,0]== goodsInfo.ItemData.ItemQuality)
                        {
                            time = ConfigExchangeGlobalTableVO.PurchasePeriod[j,1];
                            break;
                        }
                    }
                    // For plain items canGift follows the publicity flag, while equipment and pets
                    // always set it.
                    canGift = goodsInfo.ItemVO.publicity == 1;
                }

                // Integer division, so 2880 gives 2 and 1439 gives 0.
                timeNum = time / 1440;

                var reqGoods = new List<ProtoVO.KeyValueMap>();
                var reqInfo = new KeyValueMap();

                if ( type == 2)
                {
                    // Pets are sent by pet Id and everything else by item Id, each paired with the
                    // quantity.
                    reqInfo.AttrKey = goodsInfo.PetData.Id;
                }
                else
                {
                    reqInfo.AttrKey = goodsInfo.ItemData.Id;
                }
                reqInfo.AttrValue = curNum;
                reqGoods.Add(reqInfo);

                if (canGift)//弹出赠送窗口
                {
                    if (type == 1)
                    {
                        EquipItem eVo = goodsInfo.ItemData as EquipItem;
                        if (eVo != null)
                        {
                            // Equipment with any jewels gets a tip, and the method returns without
                            // a dialog or a request.
                            if (eVo.Jewels.Count>0)
                            {
                                TipsMgr.Ins.ShowLanguageTips(110669);
                                return;
                            }
                        }
                    }
                    // This dialog gets the stall fee and the deposit icons and amounts, while the
                    // other branch leaves out the deposit.
                    TipsMgr.Ins.OpenNoticeConfirmWindow(180004, () =>
                    {
                        // The type is capped at 3, so every type above 2 is sent as 3, and the
                        // price is narrowed to int. The request goes out only from the confirm
                        // callback, which also closes SearchPlayerWindow.
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOnshelf(type >= 3 ? 3 : type, (int)curPrice, reqGoods, goodsInfo.Id, roleId);
                        WindowManager.Instance.Close<SearchPlayerWindow>();
                    }, null, new object[] { cycVo.icon, cycNum, yyjVo.icon, yyjNum, timeNum.ToString() + FGUIUtils.FormatStringByLangID(73114), wnum.ToString() + "%" });
                }
                else
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(180002, () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOnshelf(type >= 3 ? 3 : type, (int)curPrice, reqGoods, goodsInfo.Id, roleId);
                        WindowManager.Instance.Close<SearchPlayerWindow>();
                    }, null, new object[] { cycVo.icon, cycNum, timeNum.ToString() + FGUIUtils.FormatStringByLangID(73114), wnum.ToString() + "%" });
                }
            }
        }
        /// <summary>
        /// 时间转换
        /// </summary>
        public string GetTimeString(int time)
        {
            // Rounds up to whole hours, so 3600 gives 1, 3601 gives 2 and 0 gives 0.
            return (Math.Ceiling(time / 3600d)).ToString() + FGUIUtils.FormatStringByLangID(73115);
        }
    }
}
