/*
 * Client-side network proxy for the soul hall mode. Init registers one handler per response
 * protocol on the game TCP channel, and Destroy unregisters the same eight ids. Each handler
 * deserializes its message, in some cases first pushes it into SoulPetModel or SoulBagModel, and
 * then broadcasts a game event for views to pick up. The Req methods build request messages and
 * send them in one of two ways: serialized with ProtobufSerializer and handed to TcpNetworkMgr, or
 * passed to NetUtil.Send. The proxy itself keeps no state between calls.
 */
using HiSocket.Common;
using HiSocket.Message;
using System;
using System.Linq;
using UnityEngine;
using ProtoVO;
using GameStone;
using BrinoVex;

namespace ILGame
{
    public class SoulProxy : BaseProxy
    {
        /// <summary>
        /// Each protocol id added here is removed again in Destroy, so a new response type has to
        /// be added to both methods.
        /// </summary>
        public override void Init()
        {
            //协议注册
            Add(TcpType.TcpGame, (int)PBProtocol.AckSoulPage, ResAckSoulPage);
            Add(TcpType.TcpGame, (int)PBProtocol.AckSoulSelect, ResAckSoulSelect);
            Add(TcpType.TcpGame, (int)PBProtocol.AckSoulPropList, ResAckSoulPropList);
            Add(TcpType.TcpGame, (int)PBProtocol.AckSoulPetList, ResAckSoulPetList);
            Add(TcpType.TcpGame, (int)PBProtocol.AckSoulReport, ResAckSoulReport);
            Add(TcpType.TcpGame, (int)PBProtocol.AckSoulBattleProp, ResAckSoulBattleProp);
            Add(TcpType.TcpGame, (int)PBProtocol.AckSoulMatchState, ResAckSoulMatchState);
            Add(TcpType.TcpGame, (int)PBProtocol.AckSoulBattlePetUpdate, ResAckSoulBattlePetUpdate);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (int)PBProtocol.AckSoulPage);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckSoulSelect);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckSoulPropList);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckSoulPetList);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckSoulReport);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckSoulBattleProp);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckSoulMatchState);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckSoulBattlePetUpdate);
        }

        private void ResAckSoulReport(ByteBuf byteBuf)
        {
            // The raw report message goes straight to listeners, and no model is touched.
            AckSoulReport proto = HotProtobufSerializer.Deserialize<AckSoulReport>(byteBuf);
            EventID.SOULWARReport_Update.gameEventNotifyAll(proto);
        }

        private void ResAckSoulPetList(ByteBuf byteBuf)
        {
            AckSoulPetList proto = HotProtobufSerializer.Deserialize<AckSoulPetList>(byteBuf);

            // The pet model is updated before the event fires, so listeners that read SoulPetModel
            // during the notification already see the new list.
            HotSingleton<SoulPetModel>.Ins.UpdatePetList(proto);

            EventID.SOULWARPetList_Update.gameEventNotifyAll(proto);
        }

        private void ResAckSoulPropList(ByteBuf byteBuf)
        {
            AckSoulPropList proto = HotProtobufSerializer.Deserialize<AckSoulPropList>(byteBuf);

            // The bag model is refreshed before the broadcast for the same reason: listeners
            // reading SoulBagModel get the new equipment.
            HotSingleton<SoulBagModel>.Ins.UpdateEquipItem(proto);

            EventID.SOULWARPropList_Update.gameEventNotifyAll(proto);

        }

        private void ResAckSoulSelect(ByteBuf byteBuf)
        {
            AckSoulSelect proto = HotProtobufSerializer.Deserialize<AckSoulSelect>(byteBuf);
            EventID.SOULWARSelect_Update.gameEventNotifyAll(proto);
        }

        private void ResAckSoulPage(ByteBuf byteBuf)
        {
            AckSoulPage proto = HotProtobufSerializer.Deserialize<AckSoulPage>(byteBuf);

            // The repeated fields are copied into new arrays with Linq ToArray, so listeners
            // receive a SoulPageData object rather than the proto. This event payload therefore
            // has a different type from the other handlers' events.
            SoulPageData data = new SoulPageData(
                proto.Status,
                proto.SelectPhase,
                proto.EquipList.ToArray(),
                proto.PetConfigIdList.ToArray(),
                proto.Process,proto.BattleState
            );

            EventID.SOULWARPAge_Update.gameEventNotifyAll(data);
        }
        private void ResAckSoulBattleProp(ByteBuf byteBuf)
        {
            AckSoulBattleProp proto = HotProtobufSerializer.Deserialize<AckSoulBattleProp>(byteBuf);

            // The property entries become a KeyValueMap array for SoulBagModel.UpdateItem, while
            // the event still carries the whole message.
            KeyValueMap[] values = proto.PropList.ToArray();

            HotSingleton<SoulBagModel>.Ins.UpdateItem(values);

            EventID.SOULWARBattleProp_Update.gameEventNotifyAll(proto);
        }
        private void ResAckSoulMatchState(ByteBuf byteBuf)
        {
            AckSoulMatchState proto = HotProtobufSerializer.Deserialize<AckSoulMatchState>(byteBuf);

            // Only the State field is broadcast, not the full message.
            EventID.SOULMATCHSTATE_Update.gameEventNotifyAll(proto.State);
        }

        private void ResAckSoulBattlePetUpdate(ByteBuf byteBuf)
        {
            AckSoulBattlePetUpdate proto = HotProtobufSerializer.Deserialize<AckSoulBattlePetUpdate>(byteBuf);
            
            // The event is raised with no payload, so subscribers learn only that an update
            // arrived.
            EventID.SOULBATTLEPET_UPDATE.gameEventNotifyAll();
        }

        #region 请求

        /// <summary>
        /// 请求灵魂殿主界面
        /// </summary>
        public void ReqSoulPage()
        {
            ReqSoulPage proto = new ReqSoulPage();

            // This method and ReqSoulJoin serialize and send through TcpNetworkMgr directly. The
            // other soul requests go through NetUtil.Send instead.
            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqSoulPage, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }
        /// <summary>
        /// 请求灵魂殿报名
        /// </summary>
        public void ReqSoulJoin()
        {
            ReqSoulJoin proto = new ReqSoulJoin();

            ByteBuf byteBuf = ProtobufSerializer.Serialize((int)PBProtocol.ReqSoulJoin, true, proto);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }
        /// <summary>
        /// 请求精灵殿选择
        /// </summary>
        public void ReqSoulSelect(int configId)
        {
            ReqSoulSelect proto = new ReqSoulSelect();

            // The selected config id is the only field this request carries.
            proto.ConfigId = configId;

            NetUtil.Send(PBProtocol.ReqSoulSelect, proto);
        }
        /// <summary>
        /// 请求装备加点
        /// </summary>
        public void ReqSoulAddPoint(int[] points)
        {
            ReqSoulAddPoint proto = new ReqSoulAddPoint();

            // points needs at least eight values, in a fixed order from index 0 to Vit through
            // index 7 to Win. For example, {1,0,0,0,0,0,0,2} sends Vit=1 and Win=2 with the rest
            // zero. A shorter array throws IndexOutOfRangeException before anything is sent.
            proto.Vit = points[0]; 
            proto.Str = points[1]; 
            proto.Tgh = points[2]; 
            proto.Dex = points[3]; 
            proto.Soi = points[4]; 
            proto.Wat = points[5]; 
            proto.Fir = points[6]; 
            proto.Win = points[7]; 

            NetUtil.Send(PBProtocol.ReqSoulAddPoint, proto);
        }
        /// <summary>
        /// 请求装备列表
        /// </summary>
        public void ReqSoulPropList()
        {
            ReqSoulPropList proto = new ReqSoulPropList();

            NetUtil.Send(PBProtocol.ReqSoulPropList, proto);
        }
        /// <summary>
        /// 请求精灵列表
        /// </summary>
        public void ReqSoulPetList()
        {
            ReqSoulPetList proto = new ReqSoulPetList();

            NetUtil.Send(PBProtocol.ReqSoulPetList, proto);
        }
        /// <summary>
        /// 请求淘汰排名
        /// </summary>
        public void ReqSoulReport()
        {
            ReqSoulReport proto = new ReqSoulReport();

            NetUtil.Send(PBProtocol.ReqSoulReport, proto);
        }
        /// <summary>
        /// 请求出战/休息 
        /// </summary>
        public void ReqSoulPetSet(int configId, int type)
        {
            ReqSoulPetSet proto = new ReqSoulPetSet();
            proto.ConfigId = configId;//精灵实例ID 
            proto.Type = type;//操作类型，1出战 2休息

            NetUtil.Send(PBProtocol.ReqSoulPetSet, proto);
        }

        /// <summary>
        /// 请求佩戴卸下装备
        /// </summary>
        public void ReqSoulEquipWear(int id)
        {
            ReqSoulEquipWear proto = new ReqSoulEquipWear();

            // The same request carries the id whether the item is being worn or removed.
            proto.Id = id;
            NetUtil.Send(PBProtocol.ReqSoulEquipWear, proto);
        }
        /// <summary>
        /// 请求精灵匹配
        /// </summary>
        public void ReqSoulPetMatch()
        {
            // The method name mentions pets, but it sends the general ReqSoulMatch protocol.
            ReqSoulMatch proto = new ReqSoulMatch();

            NetUtil.Send(PBProtocol.ReqSoulMatch, proto);
        }
        /// <summary>
        /// 请求放弃比赛
        /// </summary>
        public void ReqSoulAbandon()
        {
            ReqSoulAbandon proto = new ReqSoulAbandon();

            NetUtil.Send(PBProtocol.ReqSoulAbandon, proto);
        }
        /// <summary>
        /// 请求取消匹配
        /// </summary>
        public void ReqSoulPetMatchCancel()
        {
            // It sends ReqSoulMatchCancel, the counterpart of the match request above.
            ReqSoulMatchCancel proto = new ReqSoulMatchCancel();

            NetUtil.Send(PBProtocol.ReqSoulMatchCancel, proto);
        }
        /// <summary>
        /// 请求战斗属性
        /// </summary>
        public void ReqSoulBattleProp()
        {
            ReqSoulBattleProp proto = new ReqSoulBattleProp();
            
            NetUtil.Send(PBProtocol.ReqSoulBattleProp, proto);
        }

        /// <summary>
        /// The _Id argument goes into the ConfigId field of ReqSoulEquipUnWear. This is separate
        /// from ReqSoulEquipWear, which sends its argument as Id.
        /// </summary>
        public void ReqSoulBattleEquipUnWear(int _Id)
        {
            ReqSoulEquipUnWear proto = new ReqSoulEquipUnWear();

            proto.ConfigId = _Id;    //卸载物品

            NetUtil.Send(PBProtocol.ReqSoulEquipUnWear, proto);
        }
        #endregion
    }
}
