namespace ILGame
{
    /// <summary>
    /// No values are given, so members take 0 to 3 from declaration order, and inserting a
    /// member renumbers the ones after it.
    /// </summary>
    internal enum EffectTipsType
    {
        TeamApply, //　发来组队申请
        TeamInvite, //　发来组队邀请
        AddFriend, //　发来好友邀请
        LEVEL_UPGRADE,  //角色升级
    }

    /// <summary>
    /// Numbering starts at 1, so 0 matches no link type.
    /// </summary>
    public enum ClickLinkType
    {
        PLAYER = 1,
        PET = 2,
        CHAT = 3,
        ITEM = 4,
        TASK = 5,
        GOODS = 6,
        VOICE = 7,
        MapPos = 8,
        FamilyPet = 9,
    }
}
