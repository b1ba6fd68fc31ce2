/*
 * Routes the chief contest and tribe battle traffic between the game TCP channel and the client.
 * Init binds a handler to each incoming message id on TcpGame, and Destroy removes the same ids.
 * The public Req methods build a protobuf request and pass it to NetUtil.Send with the PBProtocol
 * id of the same name. Each Ack handler deserializes the buffer into its matching Ack type and may
 * store it on the shared ChiefModel singleton. It then raises an EventID or opens a window.
 * Handlers that store the message do so before notifying, so a listener reading ChiefModel during
 * the event sees the new value.
 */
using System.Collections.Generic;
using HiSocket.Common;
using ILGame;
using ProtoVO;
using BrinoVex;

public class ChiefProxy : BaseProxy
{
    #region Init

    /// <summary>
    /// Binds each server message id to its handler on the game TCP channel. Every id added here has
    /// a matching Remove in Destroy, so a new handler needs its id added there too, or the binding
    /// outlives this proxy.
    /// </summary>
    public override void Init()
    {
        Add(TcpType.TcpGame, 4000, AckChief);
        Add(TcpType.TcpGame, 4005, AckChiefBattleCool);
        Add(TcpType.TcpGame, 4002, AckChiefMyInfo);
        Add(TcpType.TcpGame, 4014, AckChiefMatch);
        Add(TcpType.TcpGame, 4008, AckChiefRank);
        Add(TcpType.TcpGame, 4009, AckChiefRaceScheduleInfo);


        Add(TcpType.TcpGame, 4035, AckTribeMainUi);
        Add(TcpType.TcpGame, 4038, AckTribeBuffInfo);
        Add(TcpType.TcpGame, 4021, AckTribeRoleInfo);
        Add(TcpType.TcpGame, 4022, AckTribeRoleInfoListInMap);
        Add(TcpType.TcpGame, 4023, AckTribeMapInfos);

        Add(TcpType.TcpGame, 4025, AckTribeFightInfo);
        Add(TcpType.TcpGame, 4024, AckTribeFlagOccupyInfo);
        Add(TcpType.TcpGame, 4027, AckTribeFlagAskReplace);
        Add(TcpType.TcpGame, 4029, AckTribeFollowRoles);
        Add(TcpType.TcpGame, 4043, AckTribeBattleCool);

        Add(TcpType.TcpGame, 4044, AckTribeLeaderChat);
        Add(TcpType.TcpGame, 4047, AckTribeResourceInc);
        Add(TcpType.TcpGame, 4048, AckTribePlayerPointRank);
        Add(TcpType.TcpGame, 4050, AckTribePlayerDonateRank);
        Add(TcpType.TcpGame, 4052, AckTribePlayerRecord);

    }

    #endregion

    #region Destroy
    /// <summary>
    /// Unregisters the ids bound in Init, one for one. An id left out here keeps dispatching to
    /// this instance after it is destroyed.
    /// </summary>
    public override void Destroy()
    {
        Remove(TcpType.TcpGame, 4000);
        Remove(TcpType.TcpGame, 4005);
        Remove(TcpType.TcpGame, 4002);
        Remove(TcpType.TcpGame, 4014);
        Remove(TcpType.TcpGame, 4008);
        Remove(TcpType.TcpGame, 4009);


        Remove(TcpType.TcpGame, 4035);
        Remove(TcpType.TcpGame, 4038);
        Remove(TcpType.TcpGame, 4021);
        Remove(TcpType.TcpGame, 4022);
        Remove(TcpType.TcpGame, 4023);

        Remove(TcpType.TcpGame, 4025);
        Remove(TcpType.TcpGame, 4024);
        Remove(TcpType.TcpGame, 4027);
        Remove(TcpType.TcpGame, 4029);
        Remove(TcpType.TcpGame, 4043);

        Remove(TcpType.TcpGame, 4044);
        Remove(TcpType.TcpGame, 4047);
        Remove(TcpType.TcpGame, 4048);
        Remove(TcpType.TcpGame, 4050);
        Remove(TcpType.TcpGame, 4052);
    }
    #endregion

    #region Req

    /// <summary>
    /// Every request method below follows the same pattern: create a fresh message, copy any
    /// arguments into its fields, and send it under the PBProtocol id of the same name. None of
    /// them waits for a reply or returns one.
    /// </summary>
    public void ReqChiefEnterMap()
    {
        ReqChiefEnterMap msg = new ReqChiefEnterMap();
        NetUtil.Send(PBProtocol.ReqChiefEnterMap, msg);
    }
    

    public void ReqChiefTakeReward()
    {
        ReqChiefTakeReward msg = new ReqChiefTakeReward();
        NetUtil.Send(PBProtocol.ReqChiefTakeReward, msg);
    }

    public void ReqChiefChoose(int chiefId)
    {
        ReqChiefChoose msg = new ReqChiefChoose();
        msg.ChiefId = chiefId;
        NetUtil.Send(PBProtocol.ReqChiefChoose, msg);
    }

    //查看酋长
    public void ReqChief(int chiefId)
    {
        ReqChief msg = new ReqChief();
        msg.ChiefId = chiefId;
        NetUtil.Send(PBProtocol.ReqChief, msg);
    }

    //请求战报讯息
    public void ReqChiefRaceScheduleInfo()
    {
        ReqChiefRaceScheduleInfo msg = new ReqChiefRaceScheduleInfo();
        NetUtil.Send(PBProtocol.ReqChiefRaceScheduleInfo, msg);
    }

    //请求碾压-跨服
    public void ReqChiefChallenge(int targetId,int serverId)
    {

    }
    public void ReqChiefMatchStart()
    {
        ReqChiefMatchStart msg = new ReqChiefMatchStart();
        NetUtil.Send(PBProtocol.ReqChiefMatchStart, msg);
    }

    public void ReqChiefMatch()
    {
        ReqChiefMatch msg = new ReqChiefMatch();
        NetUtil.Send(PBProtocol.ReqChiefMatch, msg);
    }

    //取消匹配
    public void ReqChiefMatchCancel()
    {
        ReqChiefMatchCancel msg = new ReqChiefMatchCancel();
        NetUtil.Send(PBProtocol.ReqChiefMatchCancel, msg);
    }

    //请求排行
    public void ReqChiefRank()
    {
        ReqChiefRank msg = new ReqChiefRank();
        NetUtil.Send(PBProtocol.ReqChiefRank, msg);
    }
    #endregion

    #region Ack
    /// <summary>
    /// Caches the reply on ChiefModel before raising ACTIVITY_CHIEFUI_UPDATE, so a listener that
    /// reads ackChief from the model instead of the event argument still gets this message.
    /// </summary>
    private void AckChief(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckChief>(buffer);
        HotSingleton<ChiefModel>.Ins.ackChief = msg;
        EventID.ACTIVITY_CHIEFUI_UPDATE.gameEventNotifyAll(msg);
    }

    private void AckChiefMyInfo(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckChiefMyInfo>(buffer);
        HotSingleton<ChiefModel>.Ins.ackChiefMyInfo = msg;
        // The logged text labels Status 0, 1 and 2 as not started, joined and ended. This handler
        // does not branch on the value.
        Zero.Log.Zero2($"酋长争霸活动状态：{msg.Status}  (0 未开启 1 参与 2 已结束)");
        EventID.ACTIVITY_CHIEFMYINFO_UPDATE.gameEventNotifyAll(msg);
    }

    private void AckChiefMatch(ByteBuf buffer)
    {

        var msg = HotProtobufSerializer.Deserialize<AckChiefMatch>(buffer);
        // Stored before the window decision, so ChiefMatchWindow and any listener can read the
        // latest match state from ChiefModel.
        HotSingleton<ChiefModel>.Ins.ackChiefMatch = msg;
        // Status 1 or 2 opens ChiefMatchWindow with the message. Any other value, for example 0 or
        // 3, closes the window only when GetWindow finds it and it is open, so a window that was
        // never shown is left alone.
        if (msg.Status == 1 || msg.Status == 2)
        {
            WindowManager.Instance.Open<ChiefMatchWindow>(msg);
        }
        else
        {
            UIWindowBase win = WindowManager.Instance.GetWindow<ChiefMatchWindow>();
            if (win != null && win.isOpen)
            {
                WindowManager.Instance.Close<ChiefMatchWindow>();
            }
        }

        // Fires for every status, after the window has been opened or closed.
        EventID.ACTIVITY_CHEIFMATCHINFO_UPDATE.gameEventNotifyAll(msg);

    }

    private void AckChiefBattleCool(ByteBuf buffer)
    {

        var msg = HotProtobufSerializer.Deserialize<AckChiefBattleCool>(buffer);
        // Kept in ackChiefBattleCool, a separate field from the tribe cooldown that
        // AckTribeBattleCool stores in ackTribeBattleCool.
        HotSingleton<ChiefModel>.Ins.ackChiefBattleCool = msg;
        EventID.ACTIVITY_CHIEFCOOL_UPDATE.gameEventNotifyAll(msg);
    }

    //酋长战力排行
    private void AckChiefRank(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckChiefRank>(buffer);
        HotSingleton<ChiefModel>.Ins.ackChiefRank = msg;
        EventID.ACTIVITY_RANK_UPDATE.gameEventNotifyAll(msg);
    }

    //战报
    private void AckChiefRaceScheduleInfo(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckChiefRaceScheduleInfo>(buffer);
        HotSingleton<ChiefModel>.Ins.ackChiefRaceScheduleInfo = msg;
        EventID.ACTIVITY_CHIEFRACESCHEDULEINFO_UPDATE.gameEventNotifyAll(msg);
    }


    #endregion

    #region Req

   

    public void ReqTribeMainUi()
    {
        ReqTribeMainUi msg = new ReqTribeMainUi();
        NetUtil.Send(PBProtocol.ReqTribeMainUi, msg);
    }

   

    public void ReqTribeEnterMap()
    {
        ReqTribeEnterMap msg = new ReqTribeEnterMap();
        NetUtil.Send(PBProtocol.ReqTribeEnterMap, msg);
    }
    public void ReqTribeExit()
    {
        ReqTribeExit msg = new ReqTribeExit();
        NetUtil.Send(PBProtocol.ReqTribeExit, msg);
    }

    //请求驻守信息
    public void ReqTribeFlagOccupyInfo()
    {
        ReqTribeFlagOccupyInfo msg = new ReqTribeFlagOccupyInfo();
        NetUtil.Send(PBProtocol.ReqTribeFlagOccupyInfo, msg);
    }


    //请求购买加成界面
    public void ReqTribeBuffInfo()
    {
        ReqTribeBuffInfo msg = new ReqTribeBuffInfo();
        NetUtil.Send(PBProtocol.ReqTribeBuffInfo, msg);
    }

    //请求购买战力
    public void ReqTribeBufferBuy(int buffId)
    {
        ReqTribeBufferBuy msg = new ReqTribeBufferBuy();
        msg.BufferId = buffId;
        NetUtil.Send(PBProtocol.ReqTribeBufferBuy, msg);
    }

    //查看玩家信息
    public void ReqTribeRoleInfo(int id, int serverId)
    {
        ReqTribeRoleInfo msg = new ReqTribeRoleInfo();
        msg.PlayerId = id;
        msg.ServerId = serverId;
        NetUtil.Send(PBProtocol.ReqTribeRoleInfo, msg);
    }

    //请求占领
    public void ReqTribeFlagOccupy(int mapId, int targetId, int targetServerId)
    {
        // The mapId argument travels as ConfigId, next to the target's id and its server id.
        ReqTribeFlagOccupy msg = new ReqTribeFlagOccupy();
        msg.TargetId = targetId;
        msg.TargetServerId = targetServerId;
        msg.ConfigId = mapId;
        NetUtil.Send(PBProtocol.ReqTribeFlagOccupy, msg);
    }

    //请求是否替换占领关卡
    public void ReqTribeFlagAgreeReplace(int agree, int targetId, int targetServerId)
    {
        ReqTribeFlagAgreeReplace msg = new ReqTribeFlagAgreeReplace();
        // agree is passed through as an int; this method does not check its value.
        msg.Agree = agree;
        msg.TargetId = targetId;
        msg.TargetServerId = targetServerId;
        NetUtil.Send(PBProtocol.ReqTribeFlagAgreeReplace, msg);
    }

    //请求发起冲锋
    public void ReqTribeLaunchJump(int mapId)
    {
        ReqTribeLaunchJump msg = new ReqTribeLaunchJump();
        msg.ConfigId = mapId;
        NetUtil.Send(PBProtocol.ReqTribeLaunchJump, msg);
    }

    //请求跟随冲锋
    public void ReqTribeFollowJump(int state)
    {
        ReqTribeFollowJump msg = new ReqTribeFollowJump();
        // state is sent unchanged as the Follow field.
        msg.Follow = state;
        NetUtil.Send(PBProtocol.ReqTribeFollowJump, msg);
    }

    //请求开始冲锋
    public void ReqTribeStartJump()
    {
        ReqTribeStartJump msg = new ReqTribeStartJump();
        NetUtil.Send(PBProtocol.ReqTribeStartJump, msg);
    }

    //请求禁止跟随
    public void ReqTribeKickFollowMember(Dictionary<int, int> followDic)
    {
        // Each dictionary entry becomes one KeyValueMap, with the key in AttrKey and the value in
        // AttrValue. For example, {5: 2, 7: 1} yields two targets in enumeration order. An empty
        // dictionary still sends a request with no targets. A null one throws in the foreach
        // before anything is sent.
        ReqTribeKickFollowMember msg = new ReqTribeKickFollowMember();
        foreach (var item in followDic)
        {
            KeyValueMap keyValueMap = new KeyValueMap();
            keyValueMap.AttrKey = item.Key;
            keyValueMap.AttrValue = item.Value;
            msg.Targets.Add(keyValueMap);
        }
        NetUtil.Send(PBProtocol.ReqTribeKickFollowMember, msg);
    }

    //请求捐献资源
    public void ReqTribeDonate(int num)
    {
        ReqTribeDonate msg = new ReqTribeDonate();
        msg.Num = num;
        NetUtil.Send(PBProtocol.ReqTribeDonate, msg);
    }

    //请求自动占领npc旗子
    public void ReqTribeChangeNpc()
    {
        ReqTribeChangeNpc msg = new ReqTribeChangeNpc();
        NetUtil.Send(PBProtocol.ReqTribeChangeNpc, msg);
    }

    //请求替换好友/同盟军占领旗子
    public void ReqTribeChangePlayer(int targetId,int targetServerId)
    {
        ReqTribeChangePlayer msg = new ReqTribeChangePlayer();
        msg.TargetId = targetId;
        msg.TargetServerId = targetServerId;
        NetUtil.Send(PBProtocol.ReqTribeChangePlayer, msg);
    }

    //请求玩家积分排行
    public void ReqTribePlayerPointRank()
    {
        ReqTribePlayerPointRank msg = new ReqTribePlayerPointRank();
        NetUtil.Send(PBProtocol.ReqTribePlayerPointRank, msg);
    }

    //请求玩家捐赠排行
    public void ReqTribePlayerDonateRank()
    {
        ReqTribePlayerDonateRank msg = new ReqTribePlayerDonateRank();
        NetUtil.Send(PBProtocol.ReqTribePlayerDonateRank, msg);
    }
    
    //请求玩家战报讯息
    public void ReqTribePlayerRecord()
    {
        ReqTribePlayerRecord msg = new ReqTribePlayerRecord();
        NetUtil.Send(PBProtocol.ReqTribePlayerRecord, msg);
    }
    #endregion

    #region Ack
    //酋长争霸主界面信息
    private void AckTribeMainUi(ByteBuf buffer)
    {
        // Only broadcasts the message; nothing keeps it on ChiefModel.
        var msg = HotProtobufSerializer.Deserialize<AckTribeMainUi>(buffer);
        EventID.ACTIVITY_CHIEFMAINUI_UPDATE.gameEventNotifyAll(msg);
    }


    //购买战力数据
    private void AckTribeBuffInfo(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeBuffInfo>(buffer);
        EventID.ACTIVITY_CHIEFBUYBUFFUI_UPDATE.gameEventNotifyAll(msg);
    }

    //查询玩家详情
    private void AckTribeRoleInfo(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeRoleInfo>(buffer);
        // Opens RoleDetailsWindow directly with the reply instead of raising an event.
        WindowManager.Instance.Open<RoleDetailsWindow>(msg);
    }

    //查询引导坐标是否有玩家
    private void AckTribeRoleInfoListInMap(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeRoleInfoListInMap>(buffer);
        EventID.ACTIVITY_ROLEEINFOINMAP_UPDATE.gameEventNotifyAll(msg);
    }

    //征召列表
    private void AckTribeFollowRoles(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeFollowRoles>(buffer);
        EventID.ACTIVITY_FOLLOWPEOPLE_UPDATE.gameEventNotifyAll(msg);
    }

    //战场地图的关卡与占领情况
    private void AckTribeMapInfos(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeMapInfos>(buffer);
        // The raw reply is stored first and then passed to SetMapDate, both before
        // ACTIVITY_MAPINFO_UPDATE fires, so listeners find the model already updated.
        HotSingleton<ChiefModel>.Ins.ackTribeMapInfos = msg;
        HotSingleton<ChiefModel>.Ins.SetMapDate(msg);
        EventID.ACTIVITY_MAPINFO_UPDATE.gameEventNotifyAll(msg);
    }

    //获取当前战场的战斗信息
    private void AckTribeFightInfo(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeFightInfo>(buffer);
        // Stored on ChiefModel but announced under ACTIVITY_MAPALLINFO_UPDATE, not the
        // ACTIVITY_MAPINFO_UPDATE used for map infos.
        HotSingleton<ChiefModel>.Ins.ackTribeFightInfo = msg;

        EventID.ACTIVITY_MAPALLINFO_UPDATE.gameEventNotifyAll(msg);
    }

    //驻守信息
    private void AckTribeFlagOccupyInfo(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeFlagOccupyInfo>(buffer);
        HotSingleton<ChiefModel>.Ins.ackTribeFlagOccupyInfo = msg;
        // Two events fire for the same message. The second is raised with object as its explicit
        // type argument.
        EventID.ACTIVITY_OCCINFO_UPDATE.gameEventNotifyAll(msg);
        EventID.SCENE_NPC_BAR_UPDATE.gameEventNotifyAll<object>(msg);

    }

    //替换描点
    private void AckTribeFlagAskReplace(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeFlagAskReplace>(buffer);
        // Opens ChiefChangeOccTipsWindow with the message instead of raising an event.
        WindowManager.Instance.Open<ChiefChangeOccTipsWindow>(msg);
    }

    //战场CD
    private void AckTribeBattleCool(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeBattleCool>(buffer);
        HotSingleton<ChiefModel>.Ins.ackTribeBattleCool = msg;
        EventID.ACTIVITY_CHIEFBATTLECOOL_UPDATE.gameEventNotifyAll(msg);
    }

    //酋长发言/系统信息
    private void AckTribeLeaderChat(ByteBuf buffer)
    {
        // Logged before deserializing, so the log line appears even if Deserialize throws.
        Zero.Log.Zero2("部落争霸-系统信息/酋长发言");
        var msg = HotProtobufSerializer.Deserialize<AckTribeLeaderChat>(buffer);
        // The event fires every time. TribeTipsWindow opens only when the window looked up by the
        // string "TribeTipsWindow" is not already open, so a message arriving while it is shown
        // does not open it again. That string must match the name the window manager uses for this
        // window.
        EventID.ACTIVITY_CHIEFLEADERCHAT_UPDATE.gameEventNotifyAll(msg);
        if (!WindowManager.Instance.IsOpenWindow("TribeTipsWindow"))
        {
            WindowManager.Instance.Open<TribeTipsWindow>(msg);
        }
        
    }

    //资源场资源产出log
    private void AckTribeResourceInc(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribeResourceInc>(buffer);
        EventID.ACTIVITY_TRIBERESOURCE_UPDATE.gameEventNotifyAll(msg);
    }

    //玩家积分排行
    private void AckTribePlayerPointRank(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribePlayerPointRank>(buffer);
        // Only the point ranking is cached here; the donation ranking below is broadcast without
        // being stored.
        HotSingleton<ChiefModel>.Ins.ackTribePlayerPointRank = msg;
        EventID.ACTIVITY_TRIBERANK_UPDATE.gameEventNotifyAll(msg);
    }

    //玩家捐赠排行
    private void AckTribePlayerDonateRank(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribePlayerDonateRank>(buffer);
        EventID.ACTIVITY_DONATERANK_UPDATE.gameEventNotifyAll(msg);
    }

    //玩家战报讯息
    private void AckTribePlayerRecord(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckTribePlayerRecord>(buffer);
        EventID.ACTIVITY_TRIBEPLAYERRECORD_UPDATE.gameEventNotifyAll(msg);
    }
    #endregion
}
