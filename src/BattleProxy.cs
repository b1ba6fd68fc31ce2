/*
 * Connects battle traffic on the game TCP channel to the battle manager and the settings model.
 * Init binds numeric server message IDs to private handlers. Each handler deserializes its payload
 * and passes it to Hot_BattleMgr, to SettingModel or to an EventID broadcast. Outgoing requests
 * are built as protobuf messages and sent in one of two ways: through ProtobufSerializer with a
 * numeric ID, or through NetUtil.Send with a PBProtocol value. Most incoming handlers first check
 * two shared flags on SettingModel, the battle-state flag and IsQuickBattle, and these checks
 * decide whether a message reaches the battle manager at all.
 */
using GameStone;
using HiSocket.Common;
using HiSocket.Message;
using ILGame;
using Zero;
using BrinoVex;
using ProtoVO;
using System.Collections.Generic;
using System;
using Spine;

/// <summary>
/// Holds no fields of its own; all battle state it reads or changes lives in the SettingModel,
/// Hot_BattleMgr and TeamModel singletons.
/// </summary>
public class BattleProxy : Singleton<BattleProxy>
{

    /// <summary>
    /// Handlers fire only after this registration, so Init must run before the server sends any
    /// battle message on the TcpGame channel.
    /// </summary>
    public void Init()
    {
        // Message 801 leads to respbattleAccess, the full battle-entry path, which also switches
        // on the battle-state flag that later handlers check.
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 801, onBattleEnter); // 进入战局
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 805, onBattleRoundCmd); // 回合开始战局
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 808, onAckBattlePetCtrl);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 803, onAckBattleCountDown);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 806, onAckBattleQuit);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 807, onAckBattleScape);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 851, onAckBattlePvp);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 855, onAckBattleCmdCancel);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 857, onAckBattleAuto);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 859, onAckAutoEnemy);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 853, onAckBattleRoundCmdSuccess);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 821, onAckOffLineBattle);

        // The handler for 862 clears battle equipment and broadcasts BattleExit without checking
        // the battle-state flag first.
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 862, onAckOutBattle);

        //普通观战
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 864, onAckWatchBattle);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 866, onAckListWatchBattle);
        //偷渡异地观战
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 868, AckRemotelyWatchBattleList);


        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 810, onAckBattleOpState);

        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 872, onAckBattleUnitOrderInfo);
        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 873, onAckBattleAllOrderInfo);

        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 812, onAckBattleRoundState);

        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 884, onAckBattlePause);

        HotSingleton<TcpNetworkMgr>.Ins.RegisterMsgEvent(TcpType.TcpGame, 814, AckBattleFightLag);
    }

    /// <summary>
    /// Registrations are removed by channel and message ID alone, so the handler delegates are not
    /// needed here; Init can register them again afterwards.
    /// </summary>
    public void Destroy()
    {
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 801);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 805);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 808);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 806);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 807);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 803);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 851);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 855);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 857);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 859);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 853);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 821);

        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 862);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 864);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 866);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 868);

        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 810);

        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 872);
        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 873);

        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 884);

        HotSingleton<TcpNetworkMgr>.Ins.RemoveMsgEvent(TcpType.TcpGame, 814);
    }

    // 测试发起战斗请求   
    public void testEnterBattle()
    {
        // An empty ReqBattleStart is sent under ID 800; the reply, if any, arrives through the 801
        // handler registered in Init.
        ReqBattleStart msg = new ReqBattleStart();
        // 序列化得到byteBuffer
        ByteBuf byteBuf = ProtobufSerializer.Serialize(800, false, msg);
        HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);

        if (PathUtils.IsEditor)
        {
            Log.Zero2("发送了测试进入战斗请求");
        }
    }
    // 战局指令信息发送
    public void reqBattleCmd(ReqBattleRoundCmd reqBattleCmd)
    {
        // No battle-state check is made here, so the caller must fill every field of the command,
        // including Round, and must only call this during a battle.
        ByteBuf byteBuffer = ProtobufSerializer.Serialize(804, false, reqBattleCmd);
        HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuffer);

        if (PathUtils.IsEditor)
        {
            Log.Zero2("发送了战斗请求ReqBattleRoundCmd....Command=" + reqBattleCmd.Command + ",FighterIndex=" + reqBattleCmd.FighterIndex
                    + ",TarIndex=" + reqBattleCmd.TarIndex + ",SkillId=" + reqBattleCmd.SkillId + ",PetId=" + reqBattleCmd.PetId
                    + ",Round=" + reqBattleCmd.Round);

        }


    }

    /**
     * 发送战斗倒计时
     */
    public void reqBattleLoad(int state = 0, int round = 0)
    {
        // Both values default to 0, so calling reqBattleLoad() with no arguments sends State = 0
        // and Round = 0.
        ReqBattleCountDown timeData = new ReqBattleCountDown();
        timeData.State = state;
        timeData.Round = round;
        
        ByteBuf byteBuffer = ProtobufSerializer.Serialize(802, false, timeData);
        HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuffer);

        if (PathUtils.IsEditor)
        {
            Log.Zero2("发送了请求战斗倒计时@@@@@@@@@@ReqBattleCountDown" + round);
        }

    }

    public void reqBattlePvp(int playerid, bool isPet,int serverId = 0)
    {
        // A nonzero family battlefield ID sends the challenge through the family proxy with
        // serverId and skips the normal invite. For example, if the ID is 0, a ReqBattlePvp with
        // RoleId = playerid goes out under ID 850, and serverId is not used.
        int feilianzhanId = HotSingleton<FamilyMoedl>.Ins.getFamilyBattleFieldId();
        if (feilianzhanId != 0)
        { 
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqPvpForFamilyWar(feilianzhanId,playerid,serverId);
            return;
        }
        ReqBattlePvp msg = new ReqBattlePvp();
        msg.RoleId = playerid;
        msg.FivePetFight = isPet;
        ByteBuf byteBuf = ProtobufSerializer.Serialize(850, false, msg);
        HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("邀请对战@@@@@@@@@@" + playerid);
        }
    }

    /// <summary>
    /// Called from the accept callback in onAckBattlePvp; it echoes back the inviter's RoleId and
    /// FivePetFight flag.
    /// </summary>
    public void reqBattlePvpResult(int playerid, bool isPet)
    {
        ReqBattlePvpResult msg = new ReqBattlePvpResult();
        msg.RoleId = playerid;
        msg.FivePetFight = isPet;
        NetUtil.Send<ReqBattlePvpResult>(PBProtocol.ReqBattlePvpResult, msg);
    }

    /**================================================接收===============================================================*/

    private void onBattleEnter(ByteBuf buffer)
    {
        // Deserializing and then delegating lets other code feed an already built AckBattleEnter
        // straight into respbattleAccess.
        AckBattleEnter acMsg = HotProtobufSerializer.Deserialize<AckBattleEnter>(buffer);
        respbattleAccess(acMsg);
    }

    public void respbattleAccess(AckBattleEnter battleMsg)
    {
        if (PathUtils.IsEditor)
        {
            Log.Zero2("进入战斗请求返回AckBattleEnter++++++++" + battleMsg.BattleId);
        }

        // In quick battle this returns before SetBattleState(true), so no scene entry runs.
        // respBattleTime and respbattleRound also skip their work while IsQuickBattle is set.
        if (HotSingleton<SettingModel>.Ins.IsQuickBattle)
        {
            return;
        }

        bool isBattleState = HotSingleton<SettingModel>.Ins.returnIsBattle();
        if (isBattleState)
        {
            HotSingleton<Hot_BattleMgr>.GetIns().equipBattleCentreEquip();
        }
        HotSingleton<SettingModel>.Ins.SetBattleState(true);
        // The battle's escape limit is stored in SettingModel before the scene is built, so the
        // battle UI can read it.
        HotSingleton<SettingModel>.Ins.SetBattleEscapeState(battleMsg.IsLimitEscape);
        // A team member who follows the leader keeps auto-movement so following goes on; anyone
        // else has auto pathing stopped before the battle scene starts.
        if (!HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
        {
            GlobalMgr.playerMgr.SetAutoMoveState(false);
            if (PathUtils.IsEditor)
            {
                Log.Zero1("进入战斗前，停止自动寻路状态");
            }
        }

        // Closes DungeonWindow if it is open, so it is not left on screen during the battle.
        if (Singleton<WindowManager>.Instance.IsOpenWindow<DungeonWindow>())
        {
            Singleton<WindowManager>.Instance.Close<DungeonWindow>(); 
        }
        
 
        if (PathUtils.IsEditor)
        {
            Log.Zero1("enterBattle==>role=>pos({0},{1})", HotSingleton<PlayerModel>.Ins.PlayerData.Pox,HotSingleton<PlayerModel>.Ins.PlayerData.Poy);
        }
            

        // enterBattle receives the message and the previous battle flag; the
        // SOULWARBATTLESTART_UPDATE event is sent only after entry has been started.
        HotSingleton<Hot_BattleMgr>.GetIns().enterBattle(battleMsg, isBattleState);
        EventID.SOULWARBATTLESTART_UPDATE.gameEventNotifyAll();
    }

    void onAckBattleCountDown(ByteBuf buffer)
    {
        AckBattleCountDown timeData = HotProtobufSerializer.Deserialize<AckBattleCountDown>(buffer);
        respBattleTime(timeData);
    }

    // 倒计时返回
    public void respBattleTime(AckBattleCountDown timeResp)
    {
        if (PathUtils.IsEditor)
        {
            Log.Zero2("收到倒计时返回AckBattleCountDown");
        }
        // Countdown replies that arrive outside a battle, or during quick battle, are dropped
        // without reaching the battle manager.
        if (!HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            return;
        }
        if (HotSingleton<SettingModel>.Ins.IsQuickBattle)
        {
            return;
        }
        HotSingleton<Hot_BattleMgr>.GetIns().battleTimeCallBack(timeResp);
    }

    private void onAckBattleRoundCmdSuccess(ByteBuf buffer)
    {
        AckBattleRoundCmdSuccess roundMsg = HotProtobufSerializer.Deserialize<AckBattleRoundCmdSuccess>(buffer);
        // Unlike round start, a command-success reply is forwarded without any battle-state or
        // quick-battle check.
        HotSingleton<Hot_BattleMgr>.GetIns().receiveBattleRoundCmdSuccess(roundMsg);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("指令成功回调通知AckBattleRoundCmdSuccess+++++++++" + roundMsg.Index);
        }
    }

    private void onBattleRoundCmd(ByteBuf buffer)
    {
        AckBattleRoundCmd roundMsg = HotProtobufSerializer.Deserialize<AckBattleRoundCmd>(buffer);
        respbattleRound(roundMsg);
    }

    /**
     * 战局回合开始
     */
    public void respbattleRound(AckBattleRoundCmd roundMsg)
    {
        if (PathUtils.IsEditor)
        {
            Log.Zero2("战斗回合开始返回AckBattleRoundCmd");
        }
        // Quick battle is checked first. A round command then reaches sendCommand only while the
        // battle flag is true, and is otherwise ignored.
        if (HotSingleton<SettingModel>.Ins.IsQuickBattle)
        {
            return;
        }
        if (HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            HotSingleton<Hot_BattleMgr>.GetIns().sendCommand(roundMsg);
        }
    }


    void onAckBattlePetCtrl(ByteBuf buffer)
    {
        AckBattlePetCtrl msgCtrl = HotProtobufSerializer.Deserialize<AckBattlePetCtrl>(buffer);
        // The remaining pet-call count and both pet lists are replaced together from one message,
        // so the three values stay consistent with each other.
        HotSingleton<Hot_BattleMgr>.Ins.SetPetBattleCount(msgCtrl.RemainCall);
        HotSingleton<Hot_BattleMgr>.Ins.SetNoCallPetList(msgCtrl.NoCallPet);
        HotSingleton<Hot_BattleMgr>.Ins.SetCallPetList(msgCtrl.CalledPet);
    }

    /**
     * 战斗结束退出
     */
    private void onAckBattleQuit(ByteBuf buffer)
    {
        AckBattleQuit endMsg = HotProtobufSerializer.Deserialize<AckBattleQuit>(buffer);
        respbattleQuit(endMsg);


    }

    public void respbattleQuit(AckBattleQuit endMsg)
    {
        if (PathUtils.IsEditor)
        {
            Log.Zero2("退出战斗");
        }
        // A quit arriving when the battle flag is already false is ignored, so a repeated quit
        // cannot run exitBattle twice.
        if (!HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            return;
        }
        // In quick battle only the award display runs and exitBattle is never called.
        if (HotSingleton<SettingModel>.Ins.IsQuickBattle)
        {
            HotSingleton<Hot_BattleMgr>.GetIns().showBattleGetAward(endMsg);
            return;
        }
        HotSingleton<Hot_BattleMgr>.GetIns().exitBattle(endMsg);
    }


    // 逃跑
    private void onAckBattleScape(ByteBuf buffer)
    {
        // The escape message body is never read; receiving the message ID alone triggers the exit.
        respbattleescape();
    }

    public void respbattleescape()
    {
        if (PathUtils.IsEditor)
        {
            Log.Zero2("逃跑退出战斗");
        }
        if (!HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            return;
        }
        // Passes null in place of an AckBattleQuit, so exitBattle must accept a missing quit
        // message on the escape path.
        HotSingleton<Hot_BattleMgr>.GetIns().exitBattle(null);
    }


    /**
     * 收到PVP对战邀请
     */
    private void onAckBattlePvp(ByteBuf buffer)
    {
        AckBattlePvp msg = HotProtobufSerializer.Deserialize<AckBattlePvp>(buffer);
        // The inviter's name is prefixed to a localized string. The lambda captures msg, so the
        // accept callback replies with that invite's RoleId and FivePetFight.
        string str = msg.Name + FGUIUtils.FormatStringByLangID(520175);
        HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(str, FGUIUtils.FormatStringByLangID(520174), () =>
        {
            reqBattlePvpResult(msg.RoleId, msg.FivePetFight);
        });
    }

    /// <summary>
    /// This private method and the public reqBattleCmdCancel differ only in letter case, which C#
    /// treats as distinct names; the public one just forwards here.
    /// </summary>
    private void ReqBattleCmdCancel(int index, int round)
    {
        ReqBattleCmdCancel msgCancel = new ReqBattleCmdCancel();
        msgCancel.Index = index;
        msgCancel.Round = round;
        NetUtil.Send<ReqBattleCmdCancel>(PBProtocol.ReqBattleCmdCancel, msgCancel);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("请求战斗指令取消" + round);
        }
    }

    // 取消战斗指令
    public void reqBattleCmdCancel(int index, int round)
    {
        ReqBattleCmdCancel(index, round);
    }


    public void ReqBattleExit()
    {
        // Only sends the exit request; no local battle state is changed here.
        ReqBattleExit msg = new ReqBattleExit();
        NetUtil.Send<ReqBattleExit>(PBProtocol.ReqBattleExit, msg);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("客户端退出了战斗场景");
        }
    }

    private void onAckBattleCmdCancel(ByteBuf buffer)
    {
        AckBattleCmdCancel msgCancel = HotProtobufSerializer.Deserialize<AckBattleCmdCancel>(buffer);
        BattleCmdCancelResp cmdResp = new BattleCmdCancelResp();
        cmdResp.index = msgCancel.Index;
        // Code 0 maps to state true and any other code to false. For example, Code = 3 gives state
        // = false for that Index.
        cmdResp.state = msgCancel.Code == 0;
        HotSingleton<Hot_BattleMgr>.GetIns().receiveBattleCallBack(cmdResp);
    }

    /**
     * 战斗中切换自动战斗状态 
     */
    public void ReqBattleAuto(bool auto)
    {
        ReqBattleAuto msgSetAuto = new ReqBattleAuto();
        msgSetAuto.AutoBattle = auto;
        // The local auto-battle flag is not set here; it changes only when the server's
        // AckBattleAuto arrives in onAckBattleAuto.
        NetUtil.Send<ReqBattleAuto>(PBProtocol.ReqBattleAuto, msgSetAuto);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("请求设置自动战斗");
        }
    }

    void onAckBattleAuto(ByteBuf buffer)
    {
        AckBattleAuto msg = HotProtobufSerializer.Deserialize<AckBattleAuto>(buffer);
        // The server's value is written to SettingModel as is, whatever value was requested.
        HotSingleton<SettingModel>.Ins.SetAutoBattleState(msg.AutoBattle);
    }

    /**
    * 请求原地遇敌开启关闭 
    */
    public void ReqAutoEnemy(bool auto)
    {
        ReqAutoEnemy msgSetAutoEnemy = new ReqAutoEnemy();
        msgSetAutoEnemy.AutoEnemy = auto;
        // As with auto battle, the meet-enemy flag is updated only when the reply reaches
        // onAckAutoEnemy.
        NetUtil.Send<ReqAutoEnemy>(PBProtocol.ReqAutoEnemy, msgSetAutoEnemy);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("请求原地遇敌开启关闭");
        }
    }

    /**
  * 返回原地遇敌开启关闭状态
  */
    void onAckAutoEnemy(ByteBuf buffer)
    {
        AckAutoEnemy msgAutoEnenmy = HotProtobufSerializer.Deserialize<AckAutoEnemy>(buffer);
        HotSingleton<SettingModel>.Ins.SetMeetEnemy(msgAutoEnenmy.AutoEnemy);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("设置原地遇敌状态返回@@@@@@@@@@@" + msgAutoEnenmy.AutoEnemy);
        }
    }

    /**
 * 请求快速战斗开启
 */
    public void ReqFastBattle(bool state)
    {

    }


    void onAckFastBattle(ByteBuf buffer)
    {

    }

    // 请求打开离线挂机
    public void ReqOffLineBattle()
    {
        ReqOffLineBattle msgOffLine = new ReqOffLineBattle();
        NetUtil.Send<ReqOffLineBattle>(PBProtocol.ReqOffLineBattle, msgOffLine);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("请求离线");
        }
    }

    // 返回打开离线挂机
    void onAckOffLineBattle(ByteBuf buffer)
    {
        AckOffLineBattle msgOffLine = HotProtobufSerializer.Deserialize<AckOffLineBattle>(buffer);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("离线挂机返回");
        }
        // On Code 0 both the confirm and the cancel callbacks log the player out, so either choice
        // ends the session. Any other code is shown as an error tip keyed by that code.
        if (msgOffLine.Code == 0)
        {
            string str = FGUIUtils.GetStringByLangID(520019);
            HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(str, FGUIUtils.FormatStringByLangID(73000), () =>
            {
                HotSingleton<SDKManager>.Ins.LoginOut();
            }, () => {
                HotSingleton<SDKManager>.Ins.LoginOut();
            });
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(msgOffLine.Code);
        }

    }


    private void onAckOutBattle(ByteBuf buffer)
    {
        // Battle equipment is removed before BattleExit is broadcast, so listeners see the updated
        // state.
        HotSingleton<Hot_BattleMgr>.Ins.exitBattleEquip();
        EventID.BattleExit.gameEventNotifyAll();
    }

    //请求观战
    public void battleWatch(int playerId = 0, int service = 0)
    {
        ReqWatchBattle msg = new ReqWatchBattle();
        // Both arguments default to 0 when the caller omits them.
        msg.ServerId = service;
        msg.TargetPlayerId = playerId;
        NetUtil.Send<ReqWatchBattle>(PBProtocol.ReqWatchBattle, msg);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("请求观战");
        }
    }

    //请求观战回包
    void onAckWatchBattle(ByteBuf buffer)
    {
        AckWatchBattle msg = HotProtobufSerializer.Deserialize<AckWatchBattle>(buffer);
        // Only a nonzero code gives visible feedback here; a zero code does nothing in this
        // handler.
        if (msg.Code != 0)
        {
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);

        }
    }


    //请求退出观战
    public void ReqExitWatchBattle()
    {
        // Runs only while the battle flag is true. It sends the request, then at once calls
        // battleEquip(false) and broadcasts BattleExit without waiting for a reply.
        if (HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            ReqExitWatchBattle msg = new ReqExitWatchBattle();
            NetUtil.Send<ReqExitWatchBattle>(PBProtocol.ReqExitWatchBattle, msg);
            HotSingleton<Hot_BattleMgr>.Ins.battleEquip(false);
            EventID.BattleExit.gameEventNotifyAll();
            if (PathUtils.IsEditor)
            {
                Log.Zero2("请求退出观战");
            }
        }
    }

    //返回观战列表
    void onAckListWatchBattle(ByteBuf buffer)
    {
        AckListWatchBattle msg = HotProtobufSerializer.Deserialize<AckListWatchBattle>(buffer);
        // If the list window is already open, it is refreshed through an event. If it is closed,
        // it opens only when there is at least one watcher, so an empty list with the window
        // closed shows nothing.
        if (Singleton<WindowManager>.Instance.IsOpenWindow<BattleMatchListWindow>())
        {
            EventID.BattleWatchListUpdate.gameEventNotifyAll(msg);
        }
        else
        {
            if (msg.Watchers.Count > 0)
            { 
                 Singleton<WindowManager>.Instance.Open<BattleMatchListWindow>(msg);
            }
        }

        if (PathUtils.IsEditor)
        {
            Log.Zero2("观战列表返回+++++++++++" + msg.Watchers.Count);
        }
    }

    //角色操作限制
    private void onAckBattleOpState(ByteBuf buffer)
    {
        AckBattleOpState msg = HotProtobufSerializer.Deserialize<AckBattleOpState>(buffer);
        // The whole AckBattleOpState goes to the battle manager, which applies the action limits
        // per unit.
        HotSingleton<Hot_BattleMgr>.GetIns().SetBattleUnitActionState(msg);
    }
    //请求修改职业指令
    public void ReqSetBattleUnitOrder(int index, int order, int job)
    {
        ReqSetBattleUnitOrder msg = new ReqSetBattleUnitOrder();
        msg.Index = index;
        msg.Order = order;
        msg.Job = job;
        NetUtil.Send<ReqSetBattleUnitOrder>(PBProtocol.ReqSetBattleUnitOrder, msg);
        if (PathUtils.IsEditor)
        {
            Log.Zero2(string.Format("ReqSetBattleUnitOrder++++++++++++++Index={0},Order={1},Job={2}", msg.Index, msg.Order, msg.Job));
        }
    }
    //请求修改战斗属性
    public void ReqSetBattleUnitAtribute(int index,Dictionary<int,int> attrs)
    {
        ReqSetBattleUnitAtribute msg = new ReqSetBattleUnitAtribute();
        msg.Index = index;
        // Each dictionary entry becomes one KeyValueMap, in dictionary enumeration order. For
        // example, {5: 100} adds one entry with AttrKey 5 and AttrValue 100; an empty dictionary
        // sends a message with no attributes.
        foreach (var aKey in attrs.Keys)
        {
            KeyValueMap keyval = new KeyValueMap();
            keyval.AttrKey = aKey;
            keyval.AttrValue = attrs[aKey];
            msg.Atributes.Add(keyval);
        }
        NetUtil.Send<ReqSetBattleUnitAtribute>(PBProtocol.ReqSetBattleUnitAtribute, msg);
        if (PathUtils.IsEditor)
        {
            Log.Zero2(string.Format("请求设置战斗单位属性信息@@@@@@@@"));
        }
    }

    //返回战斗中职业指令标注
    void onAckBattleUnitOrderInfo(ByteBuf buffer)
    {
        AckBattleUnitOrderInfo msg = HotProtobufSerializer.Deserialize<AckBattleUnitOrderInfo>(buffer);
        // This stores the order marks for a single unit, while onAckBattleAllOrderInfo replaces
        // them for the whole battle. Both raise the same BattleJobOrderInfoUpdate event.
        HotSingleton<Hot_BattleMgr>.Ins.SetBattleUnitJobOrderInfo(msg);
        EventID.BattleJobOrderInfoUpdate.gameEventNotifyAll();
        if (PathUtils.IsEditor)
        {
            Log.Zero2("返回战斗单位职业指令标注+++++++++++");
        }
    }

    //返回战局所有单位职业指令标注
    private void onAckBattleAllOrderInfo(ByteBuf buffer)
    {
        AckBattleAllOrderInfo msg = HotProtobufSerializer.Deserialize<AckBattleAllOrderInfo>(buffer);
        HotSingleton<Hot_BattleMgr>.Ins.SetBattleAllOrderInfo(msg);
        EventID.BattleJobOrderInfoUpdate.gameEventNotifyAll();
        if (PathUtils.IsEditor)
        {
            Log.Zero2("返回所有战斗单位职业指令标注+++++++++++");
        }
    }
    /// <summary>
    /// 播放服务器端记录战局
    /// </summary>
    /// <param name="round"></param>
    public void ReqBattleRoundState(int round)
    {
        // ReqBattleRoundState and ReqBattleRecordRound both take a round number but send different
        // request types; the round-state reply arrives in onAckBattleRoundState.
        ReqBattleRoundState msg = new ReqBattleRoundState();
        msg.Round = round;
        NetUtil.Send<ReqBattleRoundState>(PBProtocol.ReqBattleRoundState, msg);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("@@@@@@@@@@@@@@@@@@@请求服务器视频回放第" + round + "回合");
        }
    }

    /// <summary>
    /// 请求服务器每回合战报
    /// </summary>
    /// <param name="round"></param>
    public void ReqBattleRecordRound(int round)
    {
        ReqBattleRecordRound msg = new ReqBattleRecordRound();
        msg.Round = round;
        NetUtil.Send<ReqBattleRecordRound>(PBProtocol.ReqBattleRecordRound, msg);
        if (PathUtils.IsEditor)
        {
            Log.Zero2("@@@@@@@@@@@@@@@@@@@请求服务器视频回放第" + round + "回合播放数据");
        }
    }

    //返回服务器记录策划
    private void onAckBattleRoundState(ByteBuf buffer)
    {
        AckBattleRoundState msg = HotProtobufSerializer.Deserialize<AckBattleRoundState>(buffer);
        // The round-state reply is stored in the battle manager, and no event is raised here.
        HotSingleton<Hot_BattleMgr>.Ins.SetBattleRoundState(msg);
    }

    /// <summary>
    /// 录像回放退出观战
    /// </summary>
    public void ReqExitRecordBattle()
    {
        // Nothing is sent to the server; while the battle flag is true, only the local
        // battleEquip(true) call runs, unlike watch exit, which passes false and also notifies the
        // server.
        if (HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            HotSingleton<Hot_BattleMgr>.Ins.battleEquip(true);
            if (PathUtils.IsEditor)
            {
                Log.Zero2("请求退出录像回放观战");
            }
        }
    }

    public void ReqRemotelyWatchBattleList()
    {
        ReqRemotelyWatchBattleList msg = new ReqRemotelyWatchBattleList();
        // The list reply arrives as message 868 in AckRemotelyWatchBattleList.
        NetUtil.Send<ReqRemotelyWatchBattleList>(PBProtocol.ReqRemotelyWatchBattleList, msg);
    }
    public void ReqRemotelyWatchBattle(int battleId, int configId)
    {
        // Both IDs go to the server unchanged; no local state is changed while the request is
        // pending.
        ReqRemotelyWatchBattle msg = new ReqRemotelyWatchBattle();
        msg.BattleId = battleId;
        msg.ConfigId = configId;
        NetUtil.Send<ReqRemotelyWatchBattle>(PBProtocol.ReqRemotelyWatchBattle, msg);
    }


    void AckRemotelyWatchBattleList(ByteBuf buffer)
    {
        AckRemotelyWatchBattleList msg = HotProtobufSerializer.Deserialize<AckRemotelyWatchBattleList>(buffer);
        // The whole list message is passed as the event argument for listeners to read.
        EventID.RemoteBattleWatchListUpdate.gameEventNotifyAll(msg);
    }

    /// <summary>
    /// 请求暂停战斗
    /// </summary>
    /// <param name="isPause"></param>
    public void ReqBattlePause(bool isPause)
    {
        ReqBattlePause msg = new ReqBattlePause();
        msg.PauseFight = isPause;
        NetUtil.Send<ReqBattlePause>(PBProtocol.ReqBattlePause, msg);
        // This log runs in every build, not only in the editor like the other request logs.
        Log.Zero2("请求暂停战斗:{0}", isPause);
    }

    /// <summary>
    /// 返回暂停状态
    /// </summary>
    /// <param name="buffer"></param>
    void onAckBattlePause(ByteBuf buffer)
    {
        AckBattlePause msg = HotProtobufSerializer.Deserialize<AckBattlePause>(buffer);
        // The pause state is stored before BattlePause is broadcast, so listeners read the new
        // value.
        HotSingleton<Hot_BattleMgr>.Ins.SetBattlePause(msg);
        EventID.BattlePause.gameEventNotifyAll();
    }

    void AckBattleFightLag(ByteBuf buffer)
    {
        AckBattleFightLag msg = HotProtobufSerializer.Deserialize<AckBattleFightLag>(buffer);
        // The message is passed through the object-typed event overload, so listeners must cast it
        // back to AckBattleFightLag.
        EventID.BattleLagStateUpdate.gameEventNotifyAll<object>(msg);
    }
}
