/*
 * Sends appearance, charm and blood-pool requests on the game TCP link and handles two replies.
 * The player-info reply is the main inbound path. It refreshes GlobalMgr.playerModel, then the
 * item and partner singletons, then broadcasts the role-info and resource events. Init and Destroy
 * register and remove the same two protocol ids.
 */
using System.Collections.Generic;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    public class MainProxy : BaseProxy
    {
        public override void Init()
        {
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckModifyLooks, ResModifyRole);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckUpdatePlayerInfo, ResPlayerInfo);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckModifyLooks);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckUpdatePlayerInfo);
        }

        #region  请求
        //请求修改角色
        public void ReqModifyRole(int roleId, string eye, string nose, string mouth, int itemConfigId)
        {
            ReqModifyLooks req = new ReqModifyLooks();
            // Eye nose mouth 不配置表情会使用随机, 需要能兼容已经发送了不同配置的表情的版本
            ConfigRoleModelVO config = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(roleId);
            // With no config for roleId, the three face fields stay unset while Model and
            // ItemConfigId are still sent.
            if (config != null)
            {
                // Eye, Nose and Mouth are each picked by a random index from the role's config
                // lists via Utils.Rnd, so repeated calls can send different faces.
                req.Eye = config.eye[Utils.Rnd(0, config.eye.Count)];
                req.Nose = config.nose[Utils.Rnd(0, config.nose.Count)];
                req.Mouth = config.mouth[Utils.Rnd(0, config.mouth.Count)];
            }
            req.Model = roleId;
            req.ItemConfigId = itemConfigId;

            ByteBuf reqData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqModifyLooks, false, req);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, reqData);
        }
        #endregion

        #region 服务器返回
        //返回修改角色
        public void ResModifyRole(ByteBuf buffer)
        {
            AckModifyLooks msg = HotProtobufSerializer.Deserialize<AckModifyLooks>(buffer);
            // Only a failure code is acted on here; a zero code does nothing in this handler.
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
        }

        //请求增加羁绊
        public void ReqAddCharm()
        {
            // No fields are set on this message before it is serialized and sent.
            ReqAddCharm msg = new ReqAddCharm();
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqAddCharm, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }

        //返回玩家信息
        private void ResPlayerInfo(ByteBuf buffer)
        {
            AckUpdatePlayerInfo msg = HotProtobufSerializer.Deserialize<AckUpdatePlayerInfo>(buffer);
            // The player model is refreshed first, so the later item and partner updates and both
            // events see the new player data.
            GlobalMgr.playerModel.Update(msg.Playinfo);
            HotSingleton<ThingMgr>.Ins.updatePlayerData();
            HotSingleton<PartnerModel>.Ins.UpdatePArtnerAllRed();
            EventID.ROLE_UPDATE_ROLEINFO.gameEventNotifyAll();
            //资源更新
            EventID.ROLE_UPDATE_RESOURCE.gameEventNotifyAll();
        }
        #endregion
        
        #region 仙境血池

        // 仙境血池使用道具
        public void ReqBloodPoolUseItems(int type, List<KeyValueMap> listItems)
        {
            ReqBloodPoolUseItems msg = new ReqBloodPoolUseItems();
            msg.Type = type;
            // listItems must not be null, since foreach over a null list throws. An empty list
            // sends a request with no items.
            foreach (KeyValueMap item in listItems)
            {
                msg.Items.Add(item);
            }
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqBloodPoolUseItems, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }

        // 仙境血池设置自动加点
        public void ReqSettingAutoAddPoint(bool state)
        {
            ReqSettingAutoAddPoint msg = new ReqSettingAutoAddPoint();
            msg.State = state;
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqSettingAutoAddPoint, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }
        #endregion
    }
}
