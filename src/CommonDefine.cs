/// <summary>
/// Gathers a generic equality delegate, two plain field structs, and small enums for client
/// features such as team members, found items, family rights, gift states and page tabs.
/// </summary>
public delegate bool EqualsComparer<T>(T x, T y);

public struct BirthPos
{
    public int mapid;
    public int x;
    public int y;
    public int pet;
    public int name;
    public int describe;
    public int recommend;
}

public enum ViewTeamMemberType
{
    None = 0,
    Self = 1,
    Partner = 2,
}

public struct ClientTeamMember
{
    public ViewTeamMemberType memberType;
    public int partnerId;
}

/// <summary>
/// Values run downward from Item 4 to Pet 2, and 1 is unused, so casting 1 gives a value with no
/// name.
/// </summary>
public enum ClientFoundItemType
{
    None = 0,
    Item = 4,
    Equip = 3,
    Pet = 2,
}

public enum DayType
{
    day1 = 0,
    day2 = 1,
    day3 = 2,
}

public enum FamilyPostAuthority
{
    TransferShaikh = 1,
    Stamping = 2,
    Approval = 3,
    Shutup = 4,
    AutoJoin = 5,
    SetTenet = 6,
    Appoint = 7,
    OpenBenediction = 8,
    FamilyGiftBox = 9,
    OpenBoss = 10,
    OpenSprite = 11,
    ImpeachShaikh = 12,
    /// <summary>
    /// familyRename jumps to 15, leaving 13 and 14 unnamed.
    /// </summary>
    familyRename = 15,
}

/// <summary>
/// Values skip 3, so a cast 3 has no name.
/// </summary>
public enum GiftStatus
{
    locktype = 0,
    UnLockPay = 1,
    GotPay = 2,
    GotFree = 4,
    Got = 5,
}

public enum GroupState
{
    Wait = 0,
    Start = 1,
    Move = 2,
    End = 3,
}

public enum GuoQingGroupMoveState
{
    Start = 0,
    Moveing = 1,
    MoveInMiddle = 2,
    End = 3,
    /// <summary>
    /// Wait is an alias of Start, so both are 0, and one switch cannot list both as cases.
    /// </summary>
    Wait = Start,
}

public enum OutOfPrintFirstRechargePageType
{
    Page1 = 0,
    Page2 = 1,
    Page3 = 2,
    Page4 = 3,
    Page5 = 4,
}

public enum Page2Type
{
    Limit1 = 0,
    Limit2 = 1,
}

public enum PageType
{
    page1 = 0,
    page2 = 1,
    page3 = 2,
    page4 = 3,
    page5 = 4,
    page6 = 5,
    page7 = 6,
}

public enum PartnerItemOperate
{
    AddPartnerExp = 0,
    PartnerReincarnation = 1,
}

/// <summary>
/// Being internal, it can be used only by code in the same assembly.
/// </summary>
internal enum SecrectGuaranteeType
{
    Common = 45,
    SS = 46,
}

public enum TreasureCourtFilterType
{
    TreasureCourtFilterType_State = 1,
    TreasureCourtFilterType_Type = 2,
    TreasureCourtFilterType_Trans = 3,
    TreasureCourtFilterType_PriceMin = 4,
    TreasureCourtFilterType_PriceMax = 5,
    TreasureCourtFilterType_LevelMin = 6,
    TreasureCourtFilterType_LevelMax = 7,
    TreasureCourtFilterType_PriceSort = 8,
}
