/*
 * Drives the lucky-card draw and its warehouse over the game TCP link. Each request method builds
 * one protobuf message and hands it to NetUtil.Send, while Init registers three reply handlers
 * that Destroy removes by the same protocol ids. Page and warehouse replies are written into the
 * shared LuckCardModel singleton before an update event is broadcast, so listeners read fresh
 * data. The lottery reply instead opens a reward window and leaves the model alone.
 */
using System.Collections.Generic;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class LuckCardProxy : BaseProxy
    {
        public override void Init()
        {
            // Every protocol id added here is removed again in Destroy; keep the two lists in step
            // when adding a reply.
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckLuckPage, onAckLuckPage);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckLottery, onAckLottery);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckWarehouse, onAckWarehouse);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckLuckPage);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckLottery);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckWarehouse);
        }

        #region 来吉卡
        // 来吉卡界面数据请求
        public void ReqLuckPage()
        {
            ReqLuckPage req = new ReqLuckPage();
            NetUtil.Send(PBProtocol.ReqLuckPage, req);
            Log.Zero2("请求来吉卡数据@@@@@@@@@@@@@@@@@@@@@@@");
        }

        // 请求抽奖
        public void ReqLottery(int type)
        {
            ReqLottery req = new ReqLottery();
            // The caller's type value is sent as-is in the Times field, with no range check on
            // this side.
            req.Times = type;
            NetUtil.Send(PBProtocol.ReqLottery, req);
            Log.Zero2("请求抽奖@@@@@@@@@@@@@@@@@@@@@@@");
        }

        // 领取次数使用奖励
        public void ReqGetTimesReward(int configId)
        {
            ReqGetTimesReward req = new ReqGetTimesReward();
            req.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqGetTimesReward, req);
            Log.Zero2("请求领取抽奖次数奖励@@@@@@@@@@@@@@@@@@@@@@@");
        }
        #endregion

        #region 仓库
        // 请求仓库
        public void ReqWarehouse()
        {
            ReqWarehouse req = new ReqWarehouse();
            NetUtil.Send(PBProtocol.ReqWarehouse, req);
            Log.Zero2("请求仓库数据@@@@@@@@@@@@@@@@@@@@@@@");
        }

        // 请求领取
        public void ReqWarehouseReceive(List<int> indexs = null)
        {
            ReqWarehouseReceive req = new ReqWarehouseReceive();
            // A null list sends a request with no indexes at all, while a non-null list copies
            // every index into the message.
            if (indexs != null)
            {
                req.Indexs.AddRange(indexs);
            }
            NetUtil.Send(PBProtocol.ReqWarehouseReceive, req);
            Log.Zero2("请求仓库领取@@@@@@@@@@@@@@@@@@@@@@@");
        }

        // 请求整理
        public void ReqWarehouseTidy()
        {
            ReqWarehouseTidy req = new ReqWarehouseTidy();
            NetUtil.Send(PBProtocol.ReqWarehouseTidy, req);
            Log.Zero2("请求仓库整理@@@@@@@@@@@@@@@@@@@@@@@");
        }

        // 请求丢弃
        public void ReqWarehouseDiscard(List<int> indexs)
        {
            ReqWarehouseDiscard req = new ReqWarehouseDiscard();
            // Unlike ReqWarehouseReceive, there is no null check here, so callers must pass a
            // list.
            req.Indexs.AddRange(indexs);
            NetUtil.Send(PBProtocol.ReqWarehouseDiscard, req);
            Log.Zero2("请求丢弃@@@@@@@@@@@@@@@@@@@@@@@");
        }
        #endregion

        #region 接收
        // 来吉卡界面数据返回
        private void onAckLuckPage(ByteBuf buffer)
        {
            AckLuckPage msg = HotProtobufSerializer.Deserialize<AckLuckPage>(buffer);

            HotSingleton<LuckCardModel>.Ins.UpdateLuckCardData(msg);
            EventID.LuckCardUpdate.gameEventNotifyAll();
            Log.Zero2("来吉卡数据返回@@@@@@@@@@@@@@@@@@@@@@@");
        }

        // 来吉卡抽奖数据返回
        private void onAckLottery(ByteBuf buffer)
        {
            AckLottery msg = HotProtobufSerializer.Deserialize<AckLottery>(buffer);
            if (msg.Code != 0) // 0是正常
            {
                // On a failure code only the error tip is shown: no reward window opens and
                // LuckCardUpdate is not raised.
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
            else
            {
                // The config ids are copied into a new List before the window gets them, so the
                // window holds a copy rather than the message's own collection.
                Singleton<WindowManager>.Instance.Open<RewardCardWindow>(new List<int>(msg.ConfigIdList));
                EventID.LuckCardUpdate.gameEventNotifyAll();
            }
            Log.Zero2("抽奖数据返回@@@@@@@@@@@@@@@@@@@@@@@");
        }

        private void onAckWarehouse(ByteBuf buffer)
        {
            AckWarehouse msg = HotProtobufSerializer.Deserialize<AckWarehouse>(buffer);
            // The model is updated before LuckCardBagUpdate fires, so bag listeners read the new
            // warehouse contents rather than the old ones.
            HotSingleton<LuckCardModel>.Ins.UpdateStoreHouse(msg);
            EventID.LuckCardBagUpdate.gameEventNotifyAll();
            Log.Zero2("来吉仓库数据返回@@@@@@@@@@@@@@@@@@@@@@@");
        }

        #endregion
    }
}
