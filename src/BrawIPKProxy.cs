/*
 * Connects the brawl PK feature to the game TCP channel. Init registers a handler for each of six
 * acknowledgement protocol IDs, and Destroy removes the same six. The public Req methods build a
 * request message and send it. Replies arrive later in the private handlers, which deserialize the
 * buffer and then either broadcast a game event to whatever UI is listening or open a window
 * directly. The match-info handler also records the reported status in the quarterly events model
 * before it updates the UI.
 */
using System.Collections.Generic;
using ILGame;
using BrinoVex;
using ProtoVO;
using HiSocket.Common;
using Zero;

public class BrawIPKProxy : BaseProxy
{
    public override void Init()
    {
        // Each line pairs a server acknowledgement ID with the private handler below that decodes
        // it; the end notice goes to ResAckBrawlPKEnd.
        base.Add(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkinfo, AckBrawlPKInfo);
        base.Add(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkreport, AckBrawlPKReport);
        base.Add(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkbattleResult, AckBrawlPKBattleResult);
        base.Add(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkmatchInfo, AckBrawlPKMatchInfo);
        base.Add(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkpointInfo, AckBrawlPKPointInfo);
        base.Add(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkend, ResAckBrawlPKEnd);
        base.Init();
    }

    public override void Destroy()
    {
        // Mirrors the registrations in Init with one Remove per protocol ID, so the two lists have
        // to be kept in step when a protocol is added.
        base.Remove(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkinfo);
        base.Remove(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkreport);
        base.Remove(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkbattleResult);
        base.Remove(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkmatchInfo);
        base.Remove(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkpointInfo);
        base.Remove(TcpType.TcpGame, (int)PBProtocol.AckBrawlPkend);
        base.Destroy();
    }

    /// <summary>
    /// 基本信息查询
    /// </summary>
    public void ReqBrawlPKInfo()
    {
        // The request is sent with no fields set, and the reply is handled by AckBrawlPKInfo.
        ReqBrawlPKInfo req = new ReqBrawlPKInfo();
        NetUtil.Send(PBProtocol.ReqBrawlPkinfo, req);
    }

    private void AckBrawlPKInfo(ByteBuf buffer)
    {
        AckBrawlPKInfo result = HotProtobufSerializer.Deserialize<AckBrawlPKInfo>(buffer);
        // The decoded result is broadcast rather than stored here, so a screen only gets it if it
        // is subscribed to BRAWLPKINFO_UPDATE when the reply arrives.
        EventID.BRAWLPKINFO_UPDATE.gameEventNotifyAll(result);
    }

    /// <summary>
    /// 战报数据列表查询(类型 0:上次报名 1:最近)
    /// </summary>
    /// <param name="type">0:上次报名 1:最近</param>
    public void ReqBrawlPKReport(int type)
    {
        ReqBrawlPKReport req = new ReqBrawlPKReport();
        NetUtil.Send(PBProtocol.ReqBrawlPkreport, req);
    }

    private void AckBrawlPKReport(ByteBuf buffer)
    {
        AckBrawlPKReport result = HotProtobufSerializer.Deserialize<AckBrawlPKReport>(buffer);
        EventID.BRAWLPKREPORT_UPDATE.gameEventNotifyAll(result);
    }

    /// <summary>
    /// 进入地图匹配
    /// </summary>
    public void ReqBrawlPKEnter()
    {
        ReqBrawlPKEnter req = new ReqBrawlPKEnter();
        NetUtil.Send(PBProtocol.ReqBrawlPkenter, req);
    }

    /// <summary>
    /// 取消匹配
    /// </summary>
    public void ReqBrawlPKLeave()
    {
        ReqBrawlPKLeave req = new ReqBrawlPKLeave();
        NetUtil.Send(PBProtocol.ReqBrawlPkleave, req);
    }

    private void AckBrawlPKBattleResult(ByteBuf buffer)
    {
        AckBrawlPKBattleResult result = HotProtobufSerializer.Deserialize<AckBrawlPKBattleResult>(buffer);
        // Only a won battle opens the battle-close window, with the result passed in; in every
        // case the handler then just logs.
        if (result.Win)
        {
            Singleton<WindowManager>.Instance.Open<BrawIPKGameBattleCloseWindow>(result);
        }
        Log.Zero1("收到乱斗战斗结果");
    }
    private void ResAckBrawlPKEnd(ByteBuf buffer)
    {
        AckBrawlPKEnd result = HotProtobufSerializer.Deserialize<AckBrawlPKEnd>(buffer);
        // Every end notice opens the over window and hands it the decoded result.
        Singleton<WindowManager>.Instance.Open<BrawlPKOverWindow>(result);
    }

    /// <summary>
    /// 联盟积分查询
    /// </summary>
    public void ReqBrawlPKPointInfo()
    {
        ReqBrawlPKPointInfo req = new ReqBrawlPKPointInfo();
        NetUtil.Send(PBProtocol.ReqBrawlPkpointInfo, req);
    }

    private void AckBrawlPKMatchInfo(ByteBuf buffer)
    {
        AckBrawlPKMatchInfo result = HotProtobufSerializer.Deserialize<AckBrawlPKMatchInfo>(buffer);
        // The status is written to the model before the UI branch, so code reading BrawlPKStatus
        // sees the new value whichever branch runs.
        HotSingleton<QuarterlyGameEventsModel>.Ins.BrawlPKStatus = result.Status;
        // An already open match window is refreshed through an event instead of being opened a
        // second time; otherwise the window is opened with the result as its argument.
        if (Singleton<WindowManager>.Instance.IsOpenWindow<BrawIPKGameMatchWindow>())
        {
            EventID.BRAWLPKMATCHINFO_UPDATE.gameEventNotifyAll(result);
        }
        else
        {
            Singleton<WindowManager>.Instance.Open<BrawIPKGameMatchWindow>(result);
        }
        Log.Zero1("收到乱斗匹配信息,result.status=" + result.Status.ToString());
    }


    private void AckBrawlPKPointInfo(ByteBuf buffer)
    {
        AckBrawlPKPointInfo result = HotProtobufSerializer.Deserialize<AckBrawlPKPointInfo> (buffer);
        // Point data is only broadcast, with nothing cached, the same way as the info and report
        // replies.
        EventID.BRAWLPKPOINTINFO_UPDATE.gameEventNotifyAll(result);
        Log.Zero1("收到乱斗积分信息");
    }
}
