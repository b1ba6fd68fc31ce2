/*
 * Client side of the world boss feature and the YahooPower upgrades. Request methods serialize
 * ProtoVO messages under fixed ids (7101, 7202, 7601, 7603), send them on the TcpGame connection
 * and log. Init registers handlers for 7102, 7201, 7203, 7103 and 7602, and Destroy removes
 * exactly those ids, so the two lists must change together. Panel, monster and power replies are
 * handed to WorldBossModel setters, while the kill notice opens WorldBossPopupWindow instead;
 * nothing is broadcast through EventID here.
 */
namespace ILGame { 

public class WorldBossProxy : BaseProxy
    {
        public override void Init()
        {
            Add(TcpType.TcpGame, 7102, new System.Action<HiSocket.Common.ByteBuf>(ResWorldBossInfo));
            Add(TcpType.TcpGame, 7201, new System.Action<HiSocket.Common.ByteBuf>(ResAckWorldMonsterInfo));
            Add(TcpType.TcpGame, 7203, new System.Action<HiSocket.Common.ByteBuf>(ResAckWorldBossMonsterInfo));
            Add(TcpType.TcpGame, 7103, new System.Action<HiSocket.Common.ByteBuf>(ResAckWorldBossKill));
            Add(TcpType.TcpGame, 7602, new System.Action<HiSocket.Common.ByteBuf>(ResYahooPower));
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, 7102);
            Remove(TcpType.TcpGame, 7201);
            Remove(TcpType.TcpGame, 7203);
            Remove(TcpType.TcpGame, 7103);
            Remove(TcpType.TcpGame, 7602);
        }

        /// <summary>
        /// 请求世界BOSS界面数据
        /// </summary>
        public void ReqWorldBossPanel()
        {
            // The panel request has no fields; Init registers ResWorldBossInfo for the 7102 reply
            // id.
            ProtoVO.ReqWorldBossPanel req = new ProtoVO.ReqWorldBossPanel();

            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(7101, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
            Zero.Log.Zero2("@@请求世界BOSS信息");
        }

        private void ResWorldBossInfo(HiSocket.Common.ByteBuf buffer)
        {
            // The whole AckWorldBossPanel goes to WorldBossModel.SetWorldBossInfo.
            ProtoVO.AckWorldBossPanel ackWorldBossPanel = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckWorldBossPanel>(buffer);
            BrinoVex.HotSingleton<WorldBossModel>.Ins.SetWorldBossInfo(ackWorldBossPanel);
            Zero.Log.Zero2("@@世界boss界面");
        }

        private void ResAckWorldMonsterInfo(HiSocket.Common.ByteBuf buffer)
        {
            // This class sends no request for 7201; the decoded message goes to
            // SetLiveWorldMonster.
            ProtoVO.AckWorldMonsterInfo ackWorldMonsterInfo = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckWorldMonsterInfo>(buffer);
            BrinoVex.HotSingleton<WorldBossModel>.Ins.SetLiveWorldMonster(ackWorldMonsterInfo);
            Zero.Log.Zero2("@@收到图腾兽信息");
        }

        /// <summary>
        /// 请求图腾兽信息
        /// </summary>
        /// <param name="id"></param>
        public void ReqWorldBossMonsterInfo(int id)
        {
            // id is sent as BossId under 7202; Init registers ResAckWorldBossMonsterInfo for 7203.
            ProtoVO.ReqWorldBossMonsterInfo req = new ProtoVO.ReqWorldBossMonsterInfo();
            req.BossId = id;
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(7202, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 收到图腾兽信息响应
        /// </summary>
        /// <param name="buffer"></param>
        private void ResAckWorldBossMonsterInfo(HiSocket.Common.ByteBuf buffer)
        {
            ProtoVO.AckWorldBossMonsterInfo ackWorldBossMonsterInfo = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckWorldBossMonsterInfo>(buffer);
            BrinoVex.HotSingleton<WorldBossModel>.Ins.SetWorldBossMonster(ackWorldBossMonsterInfo);
            Zero.Log.Zero2("@@收到世界BOSS图腾兽信息响应");
        }

        /// <summary>
        /// 世界BOSS击杀
        /// </summary>
        /// <param name="buffer"></param>
        private void ResAckWorldBossKill(HiSocket.Common.ByteBuf buffer)
        {
         
            ProtoVO.AckWorldBossKill ackWorldBossKill = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckWorldBossKill>(buffer);
            // The popup opens only when BossInfo is non-null and receives BossInfo as its
            // argument; the log line runs in both cases.
            if (ackWorldBossKill.BossInfo != null)
            {   //打开击杀界面
                Singleton<WindowManager>.Instance.Open<WorldBossPopupWindow>(ackWorldBossKill.BossInfo);
            }
            Zero.Log.Zero2("@@收到世界BOSS击杀响应");
        }

        // == 野蛮之力==

        /// <summary>
        /// 请求野蛮之力信息
        /// </summary>
        public void ReqYahooPower()
        {
            // Empty request under 7601; Init registers ResYahooPower for 7602.
            ProtoVO.ReqYahooPower req = new ProtoVO.ReqYahooPower();
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(7601, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
            Zero.Log.Zero2("@@请求野蛮之力信息");
        }

        private void ResYahooPower(HiSocket.Common.ByteBuf buffer)
        {
            // The decoded AckYahooPower goes to WorldBossModel.SetYahooPower.
            ProtoVO.AckYahooPower ackYahooPower = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckYahooPower>(buffer);
            BrinoVex.HotSingleton<WorldBossModel>.Ins.SetYahooPower(ackYahooPower);
            Zero.Log.Zero2("@@收到野蛮之力信息");
        }

        /// <summary>
        /// 请求升级野蛮之力配置
        /// </summary>
        public void ReqUpYahooPowerLv(int type, int belong, int attrId)
        {
            // type, belong and attrId are copied unchanged and sent under 7603; for example (1, 2,
            // 30) is logged as 1|2|30.
            ProtoVO.ReqUpYahooPowerLv req = new ProtoVO.ReqUpYahooPowerLv();
            req.Type = type;
            req.Belong = belong;
            req.AttrId = attrId;
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(7603, false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
            Zero.Log.Zero2($"@@请求升级野蛮之力配置: {type}|{belong}|{attrId}");
        }
    }
}
