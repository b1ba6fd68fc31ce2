/*
 * Singleton cache of the latest chief and tribe server replies, one field per reply type, plus a
 * map-cell dictionary and an auto-move target holder. Init creates the dictionary and the holder.
 * Destroy nulls most reply fields and the holder, clears the dictionary and zeroes
 * followListState. The scene checks compare the player model's current scene id with config
 * values. The job checks read ackChiefMyInfo, which must already have arrived.
 * CheckTribeMapAutoMove hands the shared holder to event listeners.
 */
using ILGame;
using System.Collections.Generic;
using System.Linq;
using BrinoVex;

public class ChiefModel : HotSingleton<ChiefModel>
{
    //队长总排行
    public ProtoVO.AckChiefMyInfo ackChiefMyInfo;
    //战役冷却
    public ProtoVO.AckChiefBattleCool ackChiefBattleCool;
    //部落总排行
    public ProtoVO.AckChief ackChief;
    //族长对决赛程
    public ProtoVO.AckChiefRaceScheduleInfo ackChiefRaceScheduleInfo;
    //族长对决排行
    public ProtoVO.AckChiefRank ackChiefRank;
    //战报
    public ProtoVO.AckChiefMatch ackChiefMatch;
    //地图信息
    public ProtoVO.AckTribeMapInfos ackTribeMapInfos;
    //战役信息
    public ProtoVO.AckTribeFightInfo ackTribeFightInfo;
    //旗帜占领信息
    public ProtoVO.AckTribeFlagOccupyInfo ackTribeFlagOccupyInfo;
    public ProtoVO.AckTribeBattleCool ackTribeBattleCool;
    /// <summary>
    /// Map cells keyed by cell Id. SetMapDate merges replies into it rather than replacing it.
    /// </summary>
    public Dictionary<int, ProtoVO.PBTribeMapInfo> mapCellInfoDic;
    //是否在副本排行列表
    public int followListState;
    //跨服族内排行
    public ProtoVO.AckTribePlayerPointRank ackTribePlayerPointRank;
    //自动寻路目标点
    public TribeMapAutoMove tribeMapAutoMove;
    public int noStartSec = -1;
    protected override void Init()
    {
        mapCellInfoDic = new Dictionary<int, ProtoVO.PBTribeMapInfo>();
        tribeMapAutoMove = new TribeMapAutoMove();
    }

    public override void Destroy()
    {
        // 排行榜
        ackChiefRank = null;
        ackChiefMyInfo = null;
        ackChiefRaceScheduleInfo = null;
        ackChief = null;
        ackChiefBattleCool = null;
        ackChiefMatch = null;

        ackTribeMapInfos = null;
        ackTribeFightInfo = null;
        ackTribeFlagOccupyInfo = null;
        tribeMapAutoMove = null;
        // Cleared rather than nulled, so the instance keeps the same dictionary object.
        mapCellInfoDic.Clear();
        followListState = 0;
    }

    // 检测是否可以帮战
    public bool CheckCanChangle()
    {
        if (CheckChief())
        {
            return true;
        }
        return false;
    }

    public bool CheckChief()
    {
        Dictionary<int, ConfigcampNameVO> dataList = HotSingleton<ConfigcampNameMgr>.GetIns().GetAllTab();
        int nowSceneId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;

        // True as soon as any camp-name config row's campmap equals the current scene id. An empty
        // table gives false.
        bool flag1 = false;
        foreach (var item in dataList.Values)
        {
            //如果当前所在地图 和 配置的跨服地图 一致
            if (nowSceneId == item.campmap)
            {
                flag1 = true;
                break;
            }
        }
        return flag1;
    }

    public int GetCoolingTime()
    {
        return 0;
    }

    public bool CheckIsLeader()
    {
        // Reads the singleton instance rather than this, and dereferences ackChiefMyInfo, so that
        // reply must be set before calling.
        return HotSingleton<ChiefModel>.Ins.ackChiefMyInfo.Job == (int)ChiefJob.Leader;

    }

    // 是否具有购买权限
    public bool CheckIsLeader(bool isFellowCfg)
    {
        var info = HotSingleton<ChiefModel>.Ins.ackChiefMyInfo;
        // With isFellowCfg, any job listed in BUFFBuyJurisdiction qualifies. Otherwise only the
        // leader job does.
        if (isFellowCfg)
        {
            return ConfigTribeAlltypeVO.BUFFBuyJurisdiction.Contains(info.Job);
        }
        else
        {
            return info.Job == (int)ChiefJob.Leader;
        }

    }
    public int GetMyChiefCampId()
    {
        return ackChiefMyInfo.ChiefId;
    }

    public int GetMyChiefJobId()
    {
        return ackChiefMyInfo.Job;
    }

    /// <summary>
    /// 设置地图信息
    /// </summary>
    /// <param name="allDate"></param>
    public void SetMapDate(ProtoVO.AckTribeMapInfos allDate)
    {
        // Upsert by Id: a repeated Id overwrites the earlier entry, and cells missing from allDate
        // stay in the dictionary. Example: stored ids {1,2} plus Maps with ids 2 and 3 leave
        // {1,2,3}, with 2 replaced.
        foreach (var info in allDate.Maps)
        {
            var key = info.Id;

            if (mapCellInfoDic.ContainsKey(key))
            {
                mapCellInfoDic[key] = info;
            }
            else
            {
                mapCellInfoDic.Add(key, info);
            }
        }
    }
    /// <summary>
    /// 检查是否在部落地图
    /// </summary>
    /// <returns></returns>
    public bool CheckInTribe()
    {
        var currSceneId = BrinoVex.HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;

        return currSceneId == ConfigTribeAlltypeVO.TheMapID;
    }
    public void CheckTribeMapAutoMove(bool autoMove)
    {
        if (tribeMapAutoMove == null)
        {
            Zero.Log.Zero2("目标点数据为空");
            return;
        }
        // A false flag resets the target to -1 before notifying, so listeners receive the holder
        // in both cases.
        if (!autoMove)
        {
            // 取消自动寻路
            tribeMapAutoMove.target = -1;
        }
        // Listeners get the shared holder object itself, so changes they make to target are seen
        // here.
        BrinoVex.EventID.ACTIVITY_TRIBEMAPTARGETAUTOMOVE_UPDATE.gameEventNotifyAll(tribeMapAutoMove);
    }

    public class TribeMapAutoMove
    {
        /// <summary>
        /// -1 marks no target. CheckTribeMapAutoMove resets to it when auto-move is cancelled.
        /// </summary>
        public int target = -1;
    }
}
