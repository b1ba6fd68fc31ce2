/*
 * Client-side network proxy for player stalls. Init registers handlers for the own-stall and
 * other-stall info responses on the game TCP channel, and Destroy removes them. Each handler
 * deserializes the message and broadcasts it whole as a game event; no model is updated here. Each
 * request method fills a message, logs its arguments with Log.Zero1, serializes it with
 * ProtobufSerializer and sends the buffer through TcpNetworkMgr. Of these requests, only the two
 * stall-info ones have response handlers registered in this class.
 */
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using Zero;
using BrinoVex;
using GameStone;

namespace ILGame
{
    public class StallProxy : BaseProxy
    {
        /// <summary>
        /// The two ids registered here must match the two removed in Destroy.
        /// </summary>
        public override void Init()
        {
            //协议注册
            Add(TcpType.TcpGame, (int)PBProtocol.AckMyStallInfo, ResAckMyStallInfo);
            Add(TcpType.TcpGame, (int)PBProtocol.AckOtherStallInfo, ResAckOtherStallInfo);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (int)PBProtocol.AckMyStallInfo);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckOtherStallInfo);
        }

        public void ReqMyStallInfo()//1 请求查看自己玩家信息
        {
            ReqMyStallInfo proto = new ReqMyStallInfo();

            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqMyStallInfo, true, proto);
            Log.Zero1("请求查看自己玩家信息");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }
        private void ResAckMyStallInfo(ByteBuf byteBuf)
        {
            AckMyStallInfo proto = HotProtobufSerializer.Deserialize<AckMyStallInfo>(byteBuf);

            // The log line comes after the notification, so it is written only once listeners have
            // run.
            EventID.SetUpAStall_Update.gameEventNotifyAll(proto);
            Log.Zero1("收到玩家自己摊位信息");
        }

        /// <summary>
        /// The target player's id is copied into RoleId and also written to the log.
        /// </summary>
        public void ReqOtherStallInfo(int roleid)//6 请求查看其他玩家摊位信息
        {
            ReqOtherStallInfo proto = new ReqOtherStallInfo();

            proto.RoleId = roleid;

            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqOtherStallInfo, true, proto);
            Log.Zero1("请求查看其他玩家摊位信息id=" + roleid);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }
        private void ResAckOtherStallInfo(ByteBuf byteBuf)
        {
            AckOtherStallInfo proto = HotProtobufSerializer.Deserialize<AckOtherStallInfo>(byteBuf);

            // The other player's stall message is broadcast unchanged under PurchaseStall_Update.
            EventID.PurchaseStall_Update.gameEventNotifyAll(proto);
            Log.Zero1("收到其他玩家摊位信息");
        }

        /// <summary>
        /// Id, type, price and count are sent as given, with no client-side range check.
        /// </summary>
        public void ReqOnShelf(int id, int type, int price, int num)//2 请求上架商品
        {
            ReqOnShelf proto = new ReqOnShelf();

            proto.Id = id;
            proto.Type = type;
            proto.Price = price;
            proto.Num = num;
            Log.Zero1("请求上架商品id=" + id + " Type=" + type + " Price=" + price + " num=" + num);
            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqOnShelf, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        public void ReqOffShelf(int id)//3 请求下架商品
        {
            ReqOffShelf proto = new ReqOffShelf();

            proto.Id = id;
            Log.Zero1("请求下架商品id=" + id);
            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqOffShelf, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        public void ReqChangePrice(int id, int price)//4 请求改价
        {
            ReqChangePrice proto = new ReqChangePrice();

            proto.Id = id;
            proto.Price = price;
            Log.Zero1("请求改价id=" + id + " Price=" + price);
            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqChangePrice, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        /// <summary>
        /// There are three guards before anything is sent: not in battle, current scene allows
        /// stalls, and position accepted by the scene manager. Each failure shows the same language
        /// tip id and returns without sending.
        /// </summary>
        public void ReqOutStall(string name, int time)//5 请求出摊
        {
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71211);
                return;
            }
            // The check uses the scene id stored in PlayerModel's PlayerData for the current
            // player.
            if (!HotSingleton<ConfigSceneMgr>.Ins.isStall(HotSingleton<PlayerModel>.Ins.PlayerData.SceneId))
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71211);
                return;
            }
            ReqOutStall proto = new ReqOutStall();

            proto.Name = name;
            proto.Time = time;
            // The pixel coordinates come from the player character cast to ThingBase. If the
            // character is not a ThingBase, the cast throws.
            int _Character_X = ((ThingBase)GlobalMgr.playerMgr.Character).pox; //玩家像素块
            int _Character_Y = ((ThingBase)GlobalMgr.playerMgr.Character).poy; //玩家像素块
            // Values of zero or below are raised to 1, while positive values pass through. For
            // example, pox 0 gives 1, -3 gives 1, and 5 stays 5.
            _Character_X = _Character_X <= 0 ? 1 : _Character_X;
            _Character_Y = _Character_Y <= 0 ? 1 : _Character_Y;
            // The clamped coordinates are both the ones checked and the ones written into the
            // request, so the server receives exactly the validated position.
            if (GlobalMgr.sceneMgr.IsRightStall(_Character_X, _Character_Y))
            {
                proto.X = _Character_X;
                proto.Y = _Character_Y;
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71211);
                return;
            }

            // This log and the send are reached only when all three guards pass.
            Log.Zero1("请求出摊name=" + name + " time=" + time + " x=" + _Character_X + " y=" + _Character_Y);
            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqOutStall, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        public void ReqPackupStall()//7 请求收摊
        {
            ReqPackupStall proto = new ReqPackupStall();

            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqPackupStall, true, proto);
            Log.Zero1("请求收摊");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        /// <summary>
        /// The stall owner, the stall goods id and the quantity are all sent unchecked.
        /// </summary>
        public void ReqStallBuy(int roleId, int stallGoodId, int num)//9 请求购买商品
        {
            ReqStallBuy proto = new ReqStallBuy();

            proto.RoleId = roleId;
            proto.StallGoodId = stallGoodId;
            proto.Num = num;
            Log.Zero1("请求购买商品roleId=" + roleId + " stallGoodId=" + stallGoodId + " num=" + num);
            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqStallBuy, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        public void ReqChangeStallName(string stallName)//12 请求摊位改名
        {
            ReqChangeStallName proto = new ReqChangeStallName();

            // The new name is passed through as given, with no length or content check here.
            proto.StallName = stallName;
            Log.Zero1("请求摊位改名stallName=" + stallName);

            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqChangeStallName, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        public void ReqStallReceive()//11 请求摊位收账
        {
            // This request has no fields; the server works out which stall is meant.
            ReqStallReceive proto = new ReqStallReceive();
            Log.Zero1("请求摊位收账");
            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqStallReceive, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        public void ReqUnlockStallGrid()//13 请求摊位解锁格子
        {
            // Like collecting earnings, unlocking a grid slot sends an empty message with no
            // arguments.
            ReqUnlockStallGrid proto = new ReqUnlockStallGrid();
            Log.Zero1("请求摊位解锁格子");
            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqUnlockStallGrid, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }
    }
}
