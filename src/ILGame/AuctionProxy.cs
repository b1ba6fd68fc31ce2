/*
 * Sends trading house requests to the game server and handles the replies. The house info, trade
 * records, booth count and review list replies are passed whole to AuctionModel. The other-player
 * lookup is forwarded as an event payload. A buy reply closes the buy window. The shelf, pre-order
 * and collect replies are only deserialized and logged. Init registers ten reply handlers after
 * base setup, and Destroy removes the same ten before base teardown.
 */
using System.Collections.Generic;
using UnityEngine;
using HiSocket.Common;
using ProtoVO;
using Zero;
using BrinoVex;
namespace ILGame
{
    public class AuctionProxy : BaseProxy
    {
        public override void Init()
        {
            // Base setup runs before the handlers are added. Destroy reverses this order, removing
            // the handlers first and calling base.Destroy last.
            base.Init();
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseInfo, AckTradeHouseInfo);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseOnshelf, AckTradeHouseOnshelf);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseOffshelf, AckTradeHouseOffshelf);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHousePreOrder, AckTradeHousePreOrder);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseCollect, AckTradeHouseCollect);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseBuy, AckTradeHouseBuy);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseRecord, AckTradeHouseRecord);
            // The AckOpenTradeHouseBooth id is routed to AckTradeHouseBooth, which deserializes an
            // AckTradeHouseBooth message. Destroy removes the same id.
            Add(TcpType.TcpGame, (int)PBProtocol.AckOpenTradeHouseBooth, AckTradeHouseBooth);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseAuditList, AckTradeHouseAuditList);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseOtherPlayerInfo, AckTradeHouseOtherPlayerInfo);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseInfo);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseOnshelf);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseOffshelf);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHousePreOrder);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseCollect);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseBuy);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseRecord);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckOpenTradeHouseBooth);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseAuditList);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTradeHouseOtherPlayerInfo);
            base.Destroy();
        }

        public void ReqTradeHouseInfo()
        {
            ReqTradeHouseInfo req = new ReqTradeHouseInfo();
            NetUtil.Send(PBProtocol.ReqTradeHouseInfo, req);
            Log.Zero2("请求交易行信息++++++");
        }

        private void AckTradeHouseInfo(ByteBuf buffer)
        {
            AckTradeHouseInfo ack = HotProtobufSerializer.Deserialize<AckTradeHouseInfo>(buffer);
            // The whole reply goes to UpdateAuctionData. No other handler in this class touches
            // that listing data.
            AuctionModel.Ins.UpdateAuctionData(ack);
            Log.Zero2("AckTradeHouseInfo-返回交易行信息++++++");
        }

        /// <summary>
        /// goods is copied entry by entry into the repeated Goods field. A null list throws on
        /// goods.Count before anything is sent, and an empty list sends no goods. uid is sent as
        /// UniqueId, and appointRoleId defaults to 0 and is sent as BeAppointPlayerId.
        /// </summary>
        public void ReqTradeHouseOnshelf(int tradeType, int price, List<KeyValueMap> goods,int uid,int appointRoleId =0)
        {
            ReqTradeHouseOnshelf req = new ReqTradeHouseOnshelf();
            req.TradeType = tradeType;
            req.Prices = price;

            for (int i = 0; i < goods.Count; i++)
            {
                req.Goods.Add(goods[i]);
            }
            req.UniqueId = uid;
            req.BeAppointPlayerId = appointRoleId;
            NetUtil.Send(PBProtocol.ReqTradeHouseOnshelf, req);
            Log.Zero2("请求上架物品++++++");
        }

        private void AckTradeHouseOnshelf(ByteBuf buffer)
        {
            // The reply is only deserialized and logged. The listing held by AuctionModel is not
            // changed here.
            AckTradeHouseOnshelf ack = HotProtobufSerializer.Deserialize<AckTradeHouseOnshelf>(buffer);
            Log.Zero2("返回上架物品++++++");
        }



        public void ReqTradeHouseOffshelf(int id)
        {
            ReqTradeHouseOffshelf req = new ReqTradeHouseOffshelf();
            // id is the listing's UniqueId, not an item config id.
            req.UniqueId = id;
            NetUtil.Send(PBProtocol.ReqTradeHouseOffshelf, req);
            Log.Zero2("请求下架物品++++++");
        }

        private void AckTradeHouseOffshelf(ByteBuf buffer)
        {
            // The reply is only deserialized and logged, like the on-shelf reply.
            AckTradeHouseOffshelf ack = HotProtobufSerializer.Deserialize<AckTradeHouseOffshelf>(buffer);
            Log.Zero2("返回下架物品++++++");
        }
        /// <summary>
        /// The request carries a server id and a lookup key. The result is delivered as an event by
        /// AckTradeHouseOtherPlayerInfo.
        /// </summary>
        public void ReqTradeHouseOtherPlayerInfo(int serverId ,string key)
        {
            ReqTradeHouseOtherPlayerInfo req = new ReqTradeHouseOtherPlayerInfo();
            req.ServerId = serverId;
            req.Key = key;
            NetUtil.Send(PBProtocol.ReqTradeHouseOtherPlayerInfo, req);
            Log.Zero2("请求交易行请求查看其它玩家信息++++++");
        }

        private void AckTradeHouseOtherPlayerInfo(ByteBuf buffer)
        {
            AckTradeHouseOtherPlayerInfo ack = HotProtobufSerializer.Deserialize<AckTradeHouseOtherPlayerInfo>(buffer);
            // The deserialized reply itself is the payload passed to Auction_SearchPlayer
            // listeners.
            BrinoVex.EventID.Auction_SearchPlayer.gameEventNotifyAll(ack);
            Log.Zero2("返还其它玩家信息++++++");
        }



        /// <summary>
        /// id and serverId go out as UniqueId and ServerId. The cancel, collect and buy requests
        /// carry the same pair.
        /// </summary>
        public void ReqTradeHousePreOrder(int id,int serverId)
        {
            ReqTradeHousePreOrder req = new ReqTradeHousePreOrder();
            req.UniqueId = id;
            req.ServerId = serverId;
            NetUtil.Send(PBProtocol.ReqTradeHousePreOrder, req);
            Log.Zero2("请求预购物品++++++");
        }

        private void AckTradeHousePreOrder(ByteBuf buffer)
        {
            // Only deserialized and logged; no model state changes.
            AckTradeHousePreOrder ack = HotProtobufSerializer.Deserialize<AckTradeHousePreOrder>(buffer);
            Log.Zero2("返回预购物品++++++");

        }


        /// <summary>
        /// Sends the same UniqueId and ServerId pair as the pre-order request.
        /// </summary>
        public void ReqTradeHouseCancelOrder(int id, int serverId)
        {
            ReqTradeHouseCancelOrder req = new ReqTradeHouseCancelOrder();
            req.UniqueId = id;
            req.ServerId = serverId;
            NetUtil.Send(PBProtocol.ReqTradeHouseCancelOrder, req);
            Log.Zero2("请求预购物品++++++");
        }

        private void AckTradeHouseCancelOrder(ByteBuf buffer)
        {
            AckTradeHouseCancelOrder ack = HotProtobufSerializer.Deserialize<AckTradeHouseCancelOrder>(buffer);
            Log.Zero2("返回取消预购++++++");

        }

        public void ReqTradeHouseCollect(int id, int serverId)
        {
            ReqTradeHouseCollect req = new ReqTradeHouseCollect();
            req.UniqueId = id;
            req.ServerId = serverId;
            NetUtil.Send(PBProtocol.ReqTradeHouseCollect, req);
            Log.Zero2("请求收藏物品++++++");
        }

        private void AckTradeHouseCollect(ByteBuf buffer)
        {
            // The reply is only deserialized and logged, so collected state is not recorded in
            // AuctionModel here.
            AckTradeHouseCollect ack = HotProtobufSerializer.Deserialize<AckTradeHouseCollect>(buffer);
            Log.Zero2("返回收藏物品++++++");

        }

        /// <summary>
        /// num is sent as Count, together with the listing's UniqueId and ServerId.
        /// </summary>
        public void ReqTradeHouseBuy(int id, int num, int serverId)
        {
            ReqTradeHouseBuy req = new ReqTradeHouseBuy();
            req.UniqueId = id;
            req.Count = num;
            req.ServerId = serverId;
            NetUtil.Send(PBProtocol.ReqTradeHouseBuy, req);
            Log.Zero2("请求购买物品++++++");
        }

        private void AckTradeHouseBuy(ByteBuf buffer)
        {
            AckTradeHouseBuy ack = HotProtobufSerializer.Deserialize<AckTradeHouseBuy>(buffer);        
            // The ack is not inspected, so the buy window is closed whenever a reply arrives,
            // including a failed one. The open-window check limits Close to the case where the
            // window is showing.
            if(Singleton<WindowManager>.Instance.IsOpenWindow<AuctionBuyWindow>())
            {
                Singleton<WindowManager>.Instance.Close<AuctionBuyWindow>();
            }
            Log.Zero2("返回购买物品++++++");
        }

        public void ReqTradeHouseRecord()
        {
            ReqTradeHouseRecord req = new ReqTradeHouseRecord();
            NetUtil.Send(PBProtocol.ReqTradeHouseRecord, req);
            Log.Zero2("请求交易记录++++++");
        }

        private void AckTradeHouseRecord(ByteBuf buffer)
        {
            AckTradeHouseRecord ack = HotProtobufSerializer.Deserialize<AckTradeHouseRecord>(buffer);
            // The whole reply is handed to UpdateAuctionRecord; this handler does not log or check
            // a code.
            AuctionModel.Ins.UpdateAuctionRecord(ack);
            Log.Zero2("返回交易物品++++++");

        }

        /// <summary>
        /// The request takes no arguments. Its reply is registered under AckOpenTradeHouseBooth.
        /// </summary>
        public void ReqAddTradeHouseBooth()
        {
            ReqAddTradeHouseBooth req = new ReqAddTradeHouseBooth();
            NetUtil.Send(PBProtocol.ReqAddTradeHouseBooth, req);
            Log.Zero2("请求增加摊位++++++");
        }

        private void AckTradeHouseBooth(ByteBuf buffer)
        {
            AckTradeHouseBooth ack = HotProtobufSerializer.Deserialize<AckTradeHouseBooth>(buffer);
            // SetStallCount receives the full reply message, not a plain number.
            AuctionModel.Ins.SetStallCount(ack);
            Log.Zero2("返回增加摊位++++++");
        }

        public void ReqTradeHouseAuditList()
        {
            ReqTradeHouseAuditList req = new ReqTradeHouseAuditList();
            NetUtil.Send(PBProtocol.ReqTradeHouseAuditList, req);
            Log.Zero2("请求审核列表++++++");
        }

        private void AckTradeHouseAuditList(ByteBuf buffer)
        {
            AckTradeHouseAuditList ack = HotProtobufSerializer.Deserialize<AckTradeHouseAuditList>(buffer);
            // The full reply goes to UpdateReviewList, which is the only place in this class that
            // updates the review list.
            AuctionModel.Ins.UpdateReviewList(ack);
            Log.Zero2("返回审核列表++++++");
        }






    }
}
