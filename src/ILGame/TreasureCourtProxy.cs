/*
 * Client side of the consignment shop. Each request method copies its arguments into a ProtoVO
 * message, logs them, serializes it under a fixed numeric id with HiSocket's ProtobufSerializer
 * and sends the buffer on the TcpGame connection through TcpNetworkMgr. Replies arrive on the four
 * ids Init registers (2902, 2904, 2906, 2914); each handler deserializes its ack type and
 * broadcasts it through an EventID's gameEventNotifyAll instead of storing it, so views get the
 * data from those events. Listing, withdrawing, re-listing, price changes, collecting and order
 * cancelling have no reply handler in this class.
 */
namespace ILGame { 
public class TreasureCourtProxy : BaseProxy
    {
        /// <summary>
        /// Each id is paired with its handler here; Destroy removes the same four ids, so both
        /// lists must change together.
        /// </summary>
        public override void Init()
        {
            Add(TcpType.TcpGame, 2902, new System.Action<HiSocket.Common.ByteBuf>(ResAckRmbShopInfo));
            Add(TcpType.TcpGame, 2904, new System.Action<HiSocket.Common.ByteBuf>(ResAckMySaleGoodInfo));
            Add(TcpType.TcpGame, 2906, new System.Action<HiSocket.Common.ByteBuf>(ResAckMyCollectGoodInfo));
            Add(TcpType.TcpGame, 2914, new System.Action<HiSocket.Common.ByteBuf>(ResAckRmbShopMyOrderInfo));
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, 2902);
            Remove(TcpType.TcpGame, 2904);
            Remove(TcpType.TcpGame, 2906);
            Remove(TcpType.TcpGame, 2914);
        }

        /// <summary>
        /// 请求上架
        /// </summary>
        /// <param name="goodsType2">商品类型</param>
        /// <param name="goodId">id</param>
        /// <param name="price">价格</param>
        public void ReqRmbShopOnShelf(int goodsType2, int goodId, int price)
        {
            ProtoVO.ReqRmbShopOnShelf req = new ProtoVO.ReqRmbShopOnShelf();
            req.GoodsType2 = goodsType2;
            req.GoodId = goodId;
            req.Price = price;
            Zero.Log.Zero1(string.Format("请求上架商品GoodeType2={0} GoodId={1} Price={2}",goodsType2,goodId,price));
            // Sent under id 2903; the method returns once the buffer is handed to TcpNetworkMgr,
            // and no reply is handled here.
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2903, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 寄售商城列表
        /// </summary>
        /// <param name="goodsType2">物品类型</param>
        /// <param name="secondID">类型二级分类</param>
        /// <param name="filter">过滤条件</param>
        /// <param name="priceSort">价格排序</param>
        /// <param name="keyword">关键字</param>
        /// <param name="page">分页</param>
        public void ReqRmbShopInfo(int goodsType2, int secondID, ProtoVO.PBGoodsFilter filter, int priceSort, string keyword, int page)
        {
            // All six arguments are copied into the request unchanged; no paging, sorting or
            // keyword filtering happens on the client.
            ProtoVO.ReqRmbShopInfo req = new ProtoVO.ReqRmbShopInfo();
            req.GoodsType2 = goodsType2;
            req.SecondID = secondID;
            req.Filter = filter;
            req.PriceSort = priceSort;
            req.Keyword = keyword;
            req.Page = page;
            // filter's fields are read for this log line before anything is sent, so filter must
            // not be null.
            Zero.Log.Zero1(string.Format("钱钱列表filter=  saleStatus={0} minPrice={1} maxPrice = {2} minLevel = {3} maxLevel={4} blood={5} isRebirth = {6}",
                filter.SaleStatus, filter.MinPrice, filter.MaxPrice, filter.MinLevel, filter.MaxLevel, filter.Blood, filter.IsRebirth));
            Zero.Log.Zero1(string.Format("请求钱钱商城列表GoodeType2={0} secondID={1} priceSort={2} keyword={3} page={4}", goodsType2, secondID, priceSort, keyword, page));
            // The list request goes out under id 2901; Init registers ResAckRmbShopInfo for id
            // 2902.
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2901,false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
         
        }

        /// <summary>
        /// 收到钱钱商城列表
        /// </summary>
        /// <param name="buffer"></param>
        private void ResAckRmbShopInfo(HiSocket.Common.ByteBuf buffer)
        {
            // The decoded AckRmbShopInfo is broadcast whole with TREASUREVIEW_UPDATE, and the
            // proxy keeps no copy of it.
            ProtoVO.AckRmbShopInfo AckRmbShopInfo = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckRmbShopInfo>(buffer);
            Zero.Log.Zero1(string.Format("收到钱钱商城列表回调"));
            BrinoVex.EventID.TREASUREVIEW_UPDATE.gameEventNotifyAll(AckRmbShopInfo);
        }

        /// <summary>
        /// 请求寄售列表
        /// </summary>
        public void ReqMySaleGoodInfo()
        {
            // The request has no fields and goes out under id 2905, while the sale-list handler is
            // registered on 2904.
            ProtoVO.ReqMySaleGoodInfo req = new ProtoVO.ReqMySaleGoodInfo();
            Zero.Log.Zero1(string.Format("请求我的寄售列表"));
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2905, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 收到寄售列表
        /// </summary>
        /// <param name="buffer"></param>
        private void ResAckMySaleGoodInfo(HiSocket.Common.ByteBuf buffer)
        {
            // Broadcast with TREASURECOURTSELL_UPDATE; nothing is stored here.
            ProtoVO.AckMySaleGoodInfo resAckMySaleGoodInfo = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckMySaleGoodInfo>(buffer);
            Zero.Log.Zero1(string.Format("我的寄售列表返回"));
            BrinoVex.EventID.TREASURECOURTSELL_UPDATE.gameEventNotifyAll(resAckMySaleGoodInfo);
        }

        /// <summary>
        /// 请求下架
        /// </summary>
        /// <param name="id"></param>
        public void ReqRmbShopOffShelf(int id)
        {
            // The listing id is sent as given under message id 2910.
            ProtoVO.ReqRmbShopOffShelf req = new ProtoVO.ReqRmbShopOffShelf();
            req.Id = id;
            Zero.Log.Zero1(string.Format("请求下架商品id={0}",id));
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2910,false,req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求钱钱交易商城重新上架
        /// </summary>
        /// <param name="id"></param>
        /// <param name="price"></param>
        public void ReqRmbShopReOnShelf(int id,int price)
        {
            // Re-listing and ReqRmbShopChangePrice carry the same two fields, id and price, and
            // differ only in message type and id (2909 versus 2911).
            ProtoVO.ReqRmbShopReOnShelf req = new ProtoVO.ReqRmbShopReOnShelf();
            req.Id = id;
            req.Price = price;
            Zero.Log.Zero1(string.Format("请求重新上架id={0} price={1}", id,price));
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2909, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求修改价格
        /// </summary>
        /// <param name="id"></param>
        /// <param name="price"></param>
        public void ReqRmbShopChangePrice(int id,int price)
        {
            ProtoVO.ReqRmbShopChangePrice req = new ProtoVO.ReqRmbShopChangePrice();
            req.Id = id;
            req.Price = price;
            Zero.Log.Zero1(string.Format("请求修改价格id={0} price={1}", id, price));
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2911, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求收藏物品
        /// </summary>
        public void ReqMyCollectGoodInfo()
        {
            // Empty request under id 2907; Init registers ResAckMyCollectGoodInfo for 2906.
            ProtoVO.ReqMyCollectGoodInfo req = new ProtoVO.ReqMyCollectGoodInfo();
            Zero.Log.Zero1(string.Format("请求我的收藏物品"));
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2907, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 收到我的收藏物品
        /// </summary>
        /// <param name="buffer"></param>
        private void ResAckMyCollectGoodInfo(HiSocket.Common.ByteBuf buffer)
        {
            // Broadcast with TREASURECOURTMINECOLLECT_UPDATE, following the same decode-and-notify
            // path as the other handlers.
            ProtoVO.AckMyCollectGoodInfo ackMyCollectGoodInfo = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckMyCollectGoodInfo>(buffer);
            Zero.Log.Zero1(string.Format("我的收藏物品返回"));
            BrinoVex.EventID.TREASURECOURTMINECOLLECT_UPDATE.gameEventNotifyAll(ackMyCollectGoodInfo);
        }

        /// <summary>
        /// 收藏物品
        /// </summary>
        /// <param name="goodsType2"></param>
        /// <param name="id"></param>
        /// <param name="op">0取消收藏1：收藏</param>
        public void ReqCollectRmbGood(int goodsType2, int id, int op)
        {
            // op is copied as given, so ReqCollectRmbGood(t, 88, 1) sends GoodsType2 t, Id 88, Op
            // 1 under id 2908; values outside 0 and 1 are not checked here.
            ProtoVO.ReqCollectRmbGood req = new ProtoVO.ReqCollectRmbGood();
            req.GoodsType2 = goodsType2;
            req.Id = id;
            req.Op = op;
            Zero.Log.Zero1(string.Format("请求收藏物品GoodeType2={0} id={1} op={2}", goodsType2, id, op));
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2908, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 取消请求订单
        /// </summary>
        /// <param name="orderId"></param>
        public void ReqCancelRmbShopOrder(string orderId)
        {
            // orderId is a string, unlike the integer listing ids, and is sent as given under id
            // 2912.
            ProtoVO.ReqCancelRmbShopOrder req = new ProtoVO.ReqCancelRmbShopOrder();
            req.OrderId = orderId;
            Zero.Log.Zero1(string.Format("请求取消订单orderId={0}", orderId));
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2912, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求我的订单列表
        /// </summary>
        public void ReqRmbShopMyOrderInfo()
        {
            // Empty request under id 2913; Init registers ResAckRmbShopMyOrderInfo on 2914.
            ProtoVO.ReqRmbShopMyOrderInfo req = new ProtoVO.ReqRmbShopMyOrderInfo();
            Zero.Log.Zero1(string.Format("请求下发我的订单列表"));
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2913, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        private void ResAckRmbShopMyOrderInfo(HiSocket.Common.ByteBuf buffer)
        {
            // Broadcast with TREASURECOURTMINEORDERGOODS_UPDATE; the proxy keeps no copy.
            ProtoVO.AckRmbShopMyOrderInfo ackRmbShopMyOrderInfo = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckRmbShopMyOrderInfo>(buffer);
            Zero.Log.Zero1(string.Format("返回我的订单列表"));
            BrinoVex.EventID.TREASURECOURTMINEORDERGOODS_UPDATE.gameEventNotifyAll(ackRmbShopMyOrderInfo);
        }

    }
}
