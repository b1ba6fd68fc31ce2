/*
 * Sends battle record requests to the game server and handles its replies on TcpGame for the three
 * ids bound in Init. Panel and list replies are only broadcast. The save reply also updates
 * SettingModel's save state and shows a tip.
 */
using UnityEngine;
using ProtoVO;
using System;
using HiSocket.Common;
using ILGame;
using Zero;
using BrinoVex;

public class RecordProxy : BaseProxy
{
    #region Init

    public override void Init()
    {
        Add(TcpType.TcpGame, 875, onAckRecordPanel);
        Add(TcpType.TcpGame, 877, onAckMyRecords);
        Add(TcpType.TcpGame, 881, onAckSaveRecord);



    }

    #endregion

    #region Destroy
    /// <summary>
    /// Removes the same three ids that Init binds; the two lists must stay in step.
    /// </summary>
    public override void Destroy()
    {
        Remove(TcpType.TcpGame, 875);
        Remove(TcpType.TcpGame, 877);
        Remove(TcpType.TcpGame, 881);
    }
    #endregion

    #region Req
    public void ReqSaveRecord()
    {
        ReqSaveRecord msg = new ReqSaveRecord();
        Zero.Log.Zero1("请求保存个人录像@@@@@@@@@@@@@@@@@");
        NetUtil.Send<ReqSaveRecord>(PBProtocol.ReqSaveRecord, msg);
    }
    public void ReqRemainRecordName(string id, string name)
    {
        ReqRemainRecord msg = new ReqRemainRecord();
        msg.Uid = id;
        msg.Name = name;
        Zero.Log.Zero1("请求重名字个人录像@@@@@@@@@@@@@@@@@");
        NetUtil.Send(PBProtocol.ReqRemainRecord, msg);
    }
    public void ReqRecordPanel()
    {
        ReqRecordPanel msg = new ReqRecordPanel();
        NetUtil.Send<ReqRecordPanel>(PBProtocol.ReqRecordPanel, msg);
    }

    public void ReqMyRecords()
    {
        ReqMyRecords msg = new ReqMyRecords();
        NetUtil.Send(PBProtocol.ReqMyRecords, msg);
    }

    /// <summary>
    /// type defaults to 0 when the caller leaves it out.
    /// </summary>
    public void ReqViewRecord(string uid, int type = 0)
    {
        ReqViewRecord msg = new ReqViewRecord();
        msg.Uid = uid;
        msg.Type = type;
        NetUtil.Send(PBProtocol.ReqViewRecord, msg);
    }

    public void ReqDelRecord(string uid)
    {
        ReqDelRecord msg = new ReqDelRecord();
        msg.Uid = uid;
        Zero.Log.Zero1("请求删除录像@@@@@@@@@@@@@@@@@" + msg.Uid);
        NetUtil.Send(PBProtocol.ReqDelRecord, msg);
    }


    #endregion

    #region Ack
    private void onAckRecordPanel(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckRecordPanel>(buffer);
        EventID.BattleRecordPanelUpdate.gameEventNotifyAll(msg);
    }
    private void onAckMyRecords(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckMyRecords>(buffer);
        EventID.BattleMyRecordsUpdate.gameEventNotifyAll(msg);
    }

    private void onAckSaveRecord(ByteBuf buffer)
    {
        var msg = HotProtobufSerializer.Deserialize<AckSaveRecord>(buffer);
        // Code 0 marks success: the save state becomes true, a language tip is shown and
        // BattlePlayBackSaving fires. Any other code clears the save state and passes the code
        // itself to ShowErrorTips, so no event fires on failure.
        if (msg.Code == 0)
        {
            HotSingleton<SettingModel>.Ins.SetBattleSaveState(true);
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73118);
            EventID.BattlePlayBackSaving.gameEventNotifyAll();
        }
        else
        {
            HotSingleton<SettingModel>.Ins.SetBattleSaveState(false);
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
        }

    }





    #endregion
}
