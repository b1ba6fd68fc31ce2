/*
 * Declares plain data classes for battle requests, responses, per-round actions and fighter state;
 * they have no behaviour, only public fields. List and Dictionary fields are not initialised here,
 * so they are null until assigned.
 */
using System.Collections.Generic;
using ProtoVO;

/// <summary>
/// Groups a player index, a list of pet indexes and int values for target type, filter, death and
/// self.
/// </summary>
public class SelectTargetData
{
    public int playerIndex;

    public List<int> petIndexs;

    public int targetType;

    public int targetFilter;

    public int isDie;

    public int oneSelf;
}

/// <summary>
/// Holds one action in a round: the acting index, the command and skill, the resulting hp and mp
/// values, and a list of HurtInfo.
/// </summary>
public class AtkInfo
{
    public int atkIndex;

    public int mp;

    public int hp;

    public int petHp;

    public int skillId;

    public int command;

    public List<HurtInfo> hurtInfos;

    public int defIndex;

    public short weaponType;

    public bool nono;

    public int spellRound;
}

/// <summary>
/// Request and response below share one bool field.
/// </summary>
public class AutoBattleSetReq
{
    public bool autoBattle;
}

public class AutoBattleSetResp
{
    public bool autoBattle;
}

public class BattleAttriChangeResp
{
    public int fightIndex;

    public int maxHp;
}

public class BattleCmdCancelReq
{
    public int index;
}

/// <summary>
/// Pairs a bool state with the index the cancel refers to.
/// </summary>
public class BattleCmdCancelResp
{
    public bool state;

    public int index;
}

public class BattleCmdSuccResp
{
    public int index;
}

public class BattleCommanderReq
{
    public int fightIndex;

    public int command;

    public int targetIndex;
}

public class BattleCostMpResp
{
    public int fightIndex;

    public int costMp;
}

public class BattleEndMsg
{
    public long battleId;

    public List<FighterAwardInfo> awardInfos;

    public bool win;
}

/// <summary>
/// One init response can carry several BattleMsg entries together with a command-state flag.
/// </summary>
public class BattleInitResp
{
    public List<BattleMsg> battleMsg;

    public bool cmdState;
}

/// <summary>
/// Describes one battle: its id, side, round, fighters, and pet lists held as longs.
/// </summary>
public class BattleMsg
{
    public long battleId;

    public int selfSide;

    public bool surprise;

    public int battleStatu;

    public int round;

    public List<FighterInfo> fighters;

    public bool pvp;

    public bool watchState;

    public bool notLoading;

    public DeliveryPlaceInfo deliveryPlaceInfo;

    public int fieldAttBuffId;

    public int fieldAttSkillId;

    public List<long> callPet;

    public List<long> calledPet;

    public bool openCommand;

    public bool petFight;
}

/// <summary>
/// Has no fields; the type alone carries the request.
/// </summary>
public class BattleReadyReq
{
}

public class BattleReport
{
    public List<BattleReportRoleInfo> reportList;
}

public class BattleReportReq
{
    public int gameType;
}

/// <summary>
/// Holds two report lists, reportList and myReportList, each made of BattleReport entries.
/// </summary>
public class BattleReportResp
{
    public int gameType;

    public List<BattleReport> reportList;

    public List<BattleReport> myReportList;
}

public class BattleReportRoleInfo
{
    public long roleId;

    public string roleName;

    public bool win;
}

/// <summary>
/// Holds one round: its number, the actions in order, field buff and skill ids, and fighter
/// snapshots.
/// </summary>
public class BattleRoundMsg
{
    public int round;

    public List<AtkInfo> atkInfos;

    public int fieldAttBuffId;

    public int fieldAttSkillId;

    public List<FighterVo> fighterVoList;
}

/// <summary>
/// actionPet maps an int key to a bool, separate from the single actionRole flag.
/// </summary>
public class BattleRoundTimeResp
{
    public int round;

    public int time;

    public bool actionRole;

    public Dictionary<int, bool> actionPet;

    public List<ScreenData> screenDataList;
}

public class BuffInfo
{
    public int buffId;

    public bool addOrRemove;
}

public class DeliveryPlaceInfo
{
    public int mapId;

    public int pX;

    public int pY;
}

public class FighterAwardInfo
{
    public string name;

    public long exp;

    public List<ItemInfo> itemInfoList;
}

/// <summary>
/// index identifies the fighter's position; the other fields hold its display, stats and elements.
/// </summary>
public class FighterInfo
{
    public int index;

    //
    // Summary:
    //     角色名称
    public string name;

    //
    // Summary:
    //     角色hp
    public int hp;

    //
    // Summary:
    //     角色最大hp
    public int maxHp;

    //
    // Summary:
    //     宠物hp 如果没有宠物为-1
    public int petHp;

    //
    // Summary:
    //     宠物最大hp
    public int petMaxHp;

    //
    // Summary:
    //     角色mp
    public int mp;

    //
    // Summary:
    //     角色最大mp
    public int maxMp;

    //
    // Summary:
    //     等级
    public int level;

    //
    // Summary:
    //     玩家还是怪mechineType
    public int kind;

    //
    // Summary:
    //     角色或宠物的Id
    public int ani;

    /// <summary>
    /// roleId and uid are longs, while ani and index are ints.
    /// </summary>
    public long roleId;

    public int ani4RidePet;

    //
    // Summary:
    //     0 高血 1 低血 2 生死 3 豪华
    public int by;

    public int ridePetBy;

    //
    // Summary:
    //     状态
    public List<int> buff;

    public int petRank;

    public long uid;

    public string icon;

    public int earth;

    public int water;

    public int fire;

    public int wind;

    public int skinId;

    public int auraId;

    /// <summary>
    /// attackEffectId is the only unsigned field in the class.
    /// </summary>
    public uint attackEffectId;

    public bool changeAni;
}

/// <summary>
/// A smaller per-round snapshot of hp, mp and buffs, keyed by fighter position.
/// </summary>
public class FighterVo
{
    //
    // Summary:
    //     战斗者位置
    public int index;

    public int maxHp;

    public int hp;

    public int maxMp;

    public int mp;

    public List<int> buff;
}

/// <summary>
/// extMap1 maps ints to ints; petInfo reuses FighterInfo for pets.
/// </summary>
public class HurtInfo
{
    public Dictionary<int, int> extMap1;

    public List<BuffInfo> buffInfos;

    public List<FighterInfo> petInfo;
}

public class ItemInfo
{
    public int index;

    public int mid;

    public int amount;

    /// <summary>
    /// bind and state are single bytes.
    /// </summary>
    public byte bind;

    public byte state;

    public int perciousX;

    public int perciousY;

    public int perciousMapId;

    public long timeLimit;

    public long canUseTime;

    public bool isIdentification;

    public int shellCost;
}

public class Msg1020202
{
    public int reqType;
}

/// <summary>
/// Pairs a fighter index and command with a skill id, a target index and a long pet id.
/// </summary>
public class ReqBattleCmd
{
    public int fighterIndex;

    public int command;

    public int skillId;

    public int tarIndex;

    public long petId;
}

/// <summary>
/// Timed screen event: beginRound and continueRound are round counts.
/// </summary>
public class ScreenData
{
    public int eventId;

    public int effectId;

    public int beginRound;

    public int continueRound;
}
