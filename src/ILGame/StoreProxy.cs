/*
 * Client-side network proxy for shops: it sends shop, collection-exchange, redemption and
 * limited-discount purchase requests on the game TCP channel, and turns the matching
 * acknowledgements into StoreModel updates, error tips or game events. Init must run before any
 * acknowledgement can be handled, and Destroy unregisters the same protocol ids and the same event
 * listener. Whenever an activity update is broadcast, it also syncs client-side diamond-shop
 * entries for a fixed set of activities. The shop ids each activity added are remembered in
 * shopList so they can be removed again when the activity disappears or its Ext2 list becomes
 * empty. The payID field carries state from a discount purchase request to its acknowledgement.
 */
using System.Collections.Generic;
using GameStone;
using HiSocket.Common;
using HiSocket.Message;
using BrinoVex;
using Zero;
using ProtoVO;
using System;

namespace ILGame
{
    public class StoreProxy : BaseProxy
    {
        public override void Init()
        {
            // Each Add binds one acknowledgement protocol id to its handler. Destroy removes
            // exactly these eight ids, so any handler added here needs a matching Remove there.
            Add(TcpType.TcpGame, (int)PBProtocol.AckShopItemList, onAckShopItemList);//协议
            Add(TcpType.TcpGame, (int)PBProtocol.AckBuyShopItem, onAckBuyShopItem);//协议
            Add(TcpType.TcpGame, (int)PBProtocol.AckCollectionRecovery, onAckCollectionRecovery);//协议
            Add(TcpType.TcpGame, (int)PBProtocol.AckCollectionLimitPage, onAckCollectionLimitPage);//协议
            Add(TcpType.TcpGame, (int)PBProtocol.AckCollectionIntegralPage, onAckCollectionIntegralPage);
            Add(TcpType.TcpGame, (int)PBProtocol.AckCollectionPropInfo, onAckCollectionPropInfo);
            Add(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckBuyLimitDiscount, RespAckBuyLimitDiscount);
            Add(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckRedemptionPage, ResAckRedemptionPage);
            // Activity updates rerun the diamond-shop sync in updateShopList; without this
            // listener, activity-driven shop entries would never be added or removed.
            EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, updateShopList);
        }
        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (int)PBProtocol.AckShopItemList);//协议
            Remove(TcpType.TcpGame, (int)PBProtocol.AckBuyShopItem);//协议
            Remove(TcpType.TcpGame, (int)PBProtocol.AckCollectionRecovery);//协议
            Remove(TcpType.TcpGame, (int)PBProtocol.AckCollectionLimitPage);//协议
            Remove(TcpType.TcpGame, (int)PBProtocol.AckCollectionIntegralPage);//协议
            Remove(TcpType.TcpGame, (int)PBProtocol.AckCollectionPropInfo);//协议
            Remove(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckBuyLimitDiscount);//协议
            Remove(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckRedemptionPage);//协议
            EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, updateShopList);
        }
        /// <summary>
        /// Shop ids added per activity, keyed first by client shop category and then by activity
        /// type as int; only category 1 is used in this class. For example, an activity whose Ext2
        /// is "101,102" ends up recorded as shopList[1][type] = [101, 102].
        /// </summary>
        private Dictionary<int, Dictionary<int, List<int>>> shopList = new Dictionary<int, Dictionary<int, List<int>>>();
        /// <summary>
        /// Runs the add-or-remove sync once for each listed activity type, each on its own key, so
        /// one activity ending removes only the shop ids that activity contributed.
        /// </summary>
        private void updateShopList()
        {
            setAddAndRemoveShop(ActivityType.TurnLottery, ShopType.DiamondShop);
            setAddAndRemoveShop(ActivityType.TurnLotteryNew, ShopType.DiamondShop);
            setAddAndRemoveShop(ActivityType.FullWar, ShopType.DiamondShop);
            //六月抽奖
            setAddAndRemoveShop(ActivityType.JuneLottery, ShopType.DiamondShop);
            setAddAndRemoveShop(ActivityType.GemActivity, ShopType.DiamondShop);
            setAddAndRemoveShop(ActivityType.QiXiBox, ShopType.DiamondShop);
            //国庆抽奖
            setAddAndRemoveShop(ActivityType.GuoQingLottery, ShopType.DiamondShop);
            setAddAndRemoveShop(ActivityType.CarnivalLottery, ShopType.DiamondShop);
        }
        /// <summary>
        /// 添加或删除商店
        /// </summary>
        /// <param name="activityType"></param>
        /// <param name="showType"></param>
        private void setAddAndRemoveShop(ActivityType activityType, ShopType showType)
        {
            // The activity enum value as int is the second-level key in shopList.
            int type = (int)activityType;
            // An activity that is not present takes the else branch, which withdraws anything
            // previously recorded for it.
            if (HotSingleton<ActivityModel>.Ins.HasActivity(activityType))
            {
                ActivityInfo info = HotSingleton<ActivityModel>.Ins.GetActivityByType(activityType);

                if (info != null)
                {
                    if (!shopList.ContainsKey(1))
                        shopList[1] = new Dictionary<int, List<int>>();

                    // Ext2 holds comma-separated shop ids, and tokens that do not parse as int are
                    // skipped. An empty Ext2 splits into one empty token, so the loop adds nothing
                    // and the removal block below runs instead.
                    string[] keys = info.Ext2.Split(',');
                    for (int i = 0; i < keys.Length; i++)
                    {
                        if (int.TryParse(keys[i], out int shopId))
                        {
                            if (!shopList[1].ContainsKey(type))
                                shopList[1][type] = new List<int>();

                            // Keeps the recorded list free of duplicates when the same activity
                            // update arrives again, so a later removal calls RemoveClientShopData
                            // once per id.
                            if (!shopList[1][type].Contains(shopId))
                            {
                                shopList[1][type].Add(shopId);
                            }


                            // AddClientShopData is called for every parsed id on every update,
                            // including ids that were already recorded.
                            HotSingleton<StoreModel>.Ins.AddClientShopData(1, shopId);
                            // The shop update event fires once, after the last token, and only if
                            // that last token itself parses. With "101,abc", 101 is added but no
                            // event is raised here.
                            if (keys.Length - 1 == i)
                                EventID.ShopItemUpdate.gameEventNotifyAll(true);
                        }
                    }
                    // A non-empty Ext2 leaves earlier records in place; only an empty Ext2 on a
                    // present activity clears this activity's entries.
                    if (string.IsNullOrEmpty(info.Ext2))
                    {
                        if (shopList.ContainsKey(1) && shopList[1].ContainsKey(type) && shopList[1][type].Count > 0)
                        {
                            // Removes every id this activity added from the store model before
                            // announcing a single ShopItemUpdate, then empties the list so the
                            // next update starts fresh.
                            for (int i = 0; i < shopList[1][type].Count; i++)
                            {
                                int shopId = shopList[1][type][i];
                                HotSingleton<StoreModel>.Ins.RemoveClientShopData(1, shopId);
                            }
                            EventID.ShopItemUpdate.gameEventNotifyAll(true);
                            // The list is emptied, but its activity key stays in shopList[1].
                            shopList[1][type].Clear();
                            if (shopList[1].Count <= 0)
                            {
                                shopList[1].Clear();
                            }
                        }
                        
                    }
                }
            }
            else
            {
                // Same removal as in the empty-Ext2 case: an activity that is no longer present
                // withdraws all shop ids recorded for it, notifies once and clears its record. The
                // guard skips activities that never added anything.
                if (shopList.ContainsKey(1) && shopList[1].ContainsKey(type) && shopList[1][type].Count > 0)
                {
                    for (int i = 0; i < shopList[1][type].Count; i++)
                    {
                        int shopId = shopList[1][type][i];
                        HotSingleton<StoreModel>.Ins.RemoveClientShopData(1, shopId);
                    }
                    EventID.ShopItemUpdate.gameEventNotifyAll(true);
                    shopList[1][type].Clear();
                    if (shopList[1].Count <= 0)
                    {
                        shopList[1].Clear();
                    }
                }
            }
        }
        public void ReqShopItemList(int shopType)
        {
            ReqShopItemList reqMsg = new ReqShopItemList();
            reqMsg.ShopType = shopType;
            NetUtil.Send(PBProtocol.ReqShopItemList, reqMsg);
        }

        public void ReqRefreshShop(int shopType)
        {
            ReqRefreshShop req = new ReqRefreshShop();
            req.ShopType = shopType;
            NetUtil.Send(PBProtocol.ReqRefreshShop, req);
        }

        /// <summary>
        /// While in PVP, the purchase is refused locally with a language tip and no request is
        /// sent.
        /// </summary>
        public void ReqBuyShopItem(int type, int configId, int count)
        {
            if (HotSingleton<SettingModel>.Ins.IsPVP)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73016);
                return;
            }
            ReqBuyShopItem reqMsg = new ReqBuyShopItem();
            reqMsg.ShopType = type;
            reqMsg.ConfigId = configId;
            reqMsg.Count = count;
            NetUtil.Send(PBProtocol.ReqBuyShopItem, reqMsg);
        }

        /// <summary>
        /// Hands the whole deserialized list message to StoreModel.UpdateShopData.
        /// </summary>
        private void onAckShopItemList(ByteBuf buffer)
        {
            ProtoVO.AckShopItemList reqMsg = HotProtobufSerializer.Deserialize<ProtoVO.AckShopItemList>(buffer);
            HotSingleton<StoreModel>.Ins.UpdateShopData(reqMsg);
        }

        private void onAckBuyShopItem(ByteBuf buffer)
        {
            ProtoVO.AckBuyShopItem reqMsg = HotProtobufSerializer.Deserialize<ProtoVO.AckBuyShopItem>(buffer);
            // A zero code needs no action here; any other code is shown as an error tip.
            if (reqMsg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(reqMsg.Code);
            }
        }

        /// <summary>
        /// 请求积分、限时商店页面
        /// </summary>
        /// <param name="type">1 为兑换 其他为商店</param>
        public void ReqCollectionPage(int type)
        {
            // Type 1 requests the integral page and any other value requests the limited page.
            // Both acknowledgements feed StoreModel.UpdateExchangeData.
            if (type == 1)
            {
                ReqCollectionIntegralPage reqMsg = new ReqCollectionIntegralPage();
                NetUtil.Send(PBProtocol.ReqCollectionIntegralPage, reqMsg);
            }
            else
            {
                ReqCollectionLimitPage reqMsg = new ReqCollectionLimitPage();
                NetUtil.Send(PBProtocol.ReqCollectionLimitPage, reqMsg);
            }
        }

        /// <summary>
        /// 请求刷新一个物品
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="uid"></param>
        public void ReqRefreshCollectionPropInfo(int configId, int uid)
        {
            ReqRefreshCollectionPropInfo req = new ReqRefreshCollectionPropInfo();
            req.ConfigId = configId;
            req.Uid = uid;
            NetUtil.Send(PBProtocol.ReqRefreshCollectionPropInfo, req);
        }
        /// <summary>
        /// 发送赎回物品
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="uid"></param>
        public void ReqCollectionRecovery(int configId, int uid)
        {
            ReqCollectionRecovery req = new ReqCollectionRecovery();
            req.ConfigId = configId;
            req.Uid = uid;
            NetUtil.Send(PBProtocol.ReqCollectionRecovery, req);
        }

        /// <summary>
        /// 发送请求赎回界面
        /// </summary>
        public void ReqRedemptionPage() 
        {
            ReqRedemptionPage req = new ReqRedemptionPage();
            Log.Zero1("请求赎回界面");
            NetUtil.Send(PBProtocol.ReqRedemptionPage, req);

        }
        /// <summary>
        /// 发送请求赎回物品
        /// </summary>
        /// <param name="id"></param>
        public void ReqRedemptionGoods(int id) 
        {
            ReqRedemptionGoods req = new ReqRedemptionGoods();
            req.Id = id;
            Log.Zero1("请求赎回道具id="+ id);
            NetUtil.Send(PBProtocol.ReqRedemptionGoods, req);
        }
        /// <summary>
        /// 掉落赎回界面返回
        /// </summary>
        /// <param name="buffer"></param>
        private void ResAckRedemptionPage(ByteBuf buffer) 
        {
            // The redemption page is not stored in a model here. The whole message goes out with
            // COLLECTIONSHOP_RANSOM_UPDATE for listeners to use.
            AckRedemptionPage reqMsg = HotProtobufSerializer.Deserialize<AckRedemptionPage>(buffer);
            Log.Zero1("收到赎回界面返回");
            EventID.COLLECTIONSHOP_RANSOM_UPDATE.gameEventNotifyAll(reqMsg);

        }
        private void onAckCollectionIntegralPage(ByteBuf buffer)
        {
            AckCollectionIntegralPage reqMsg = HotProtobufSerializer.Deserialize<AckCollectionIntegralPage>(buffer);
            // The integral and limited page handlers pass only PropInfo to the same
            // UpdateExchangeData, with no page type attached.
            HotSingleton<StoreModel>.Ins.UpdateExchangeData(reqMsg.PropInfo);
        }
        private void onAckCollectionLimitPage(ByteBuf buffer)
        {
            AckCollectionLimitPage reqMsg = HotProtobufSerializer.Deserialize<AckCollectionLimitPage>(buffer);
            HotSingleton<StoreModel>.Ins.UpdateExchangeData(reqMsg.PropInfo);
        }
        private void onAckCollectionPropInfo(ByteBuf buffer)
        {
            AckCollectionPropInfo reqMsg = HotProtobufSerializer.Deserialize<AckCollectionPropInfo>(buffer);
            // A single-item refresh goes through UpdateOneExchangeData rather than the page-level
            // update.
            HotSingleton<StoreModel>.Ins.UpdateOneExchangeData(reqMsg.PropInfo);
        }

        private void onAckCollectionRecovery(ByteBuf buffer)
        {
            AckCollectionRecovery reqMsg = HotProtobufSerializer.Deserialize<AckCollectionRecovery>(buffer);
            // Same convention as purchases: a non-zero code becomes an error tip, and zero is
            // silent.
            if (reqMsg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(reqMsg.Code);
            }
        }
        /// <summary>
        /// Holds the payID from the most recent ReqBuyLimitDiscount, which is read when
        /// AckBuyLimitDiscount arrives. A second request sent before the first ack overwrites it,
        /// and it is not cleared after use.
        /// </summary>
        private int payID;
        public void ReqBuyLimitDiscount(int shopType, int ConfigId,int payID)
        {
            ReqBuyLimitDiscount req = new ReqBuyLimitDiscount();
            req.ConfigId = ConfigId;
            req.ShopType = shopType;
            // The payID is not part of the request message, so it is stored before sending for the
            // acknowledgement handler to find.
            this.payID = payID;
            Log.Zero1("请求购买限时折扣商店活动物品ConfigId=" + ConfigId +" shopType="+ shopType+ " payID="+ payID);
            NetUtil.Send(PBProtocol.ReqBuyLimitDiscount, req);
        }
        /// <summary>
        /// 协议
        /// </summary>
        /// <param name="buffer"></param>
        private void RespAckBuyLimitDiscount(ByteBuf buffer)
        {
            AckBuyLimitDiscount msg= HotProtobufSerializer.Deserialize<AckBuyLimitDiscount>(buffer);
            Log.Zero1("返回购买限时折扣商店活动商品code=" + msg.Code);
            // On success, a non-zero payID starts an HTTP recharge for that id, while payID 0 does
            // nothing further. On failure, the code is shown as an error tip and no recharge
            // starts.
            if (msg.Code == 0)
            {
                //充值
                if (payID != 0)
                {
                    HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(payID);
                }

            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
        }
    }
}
