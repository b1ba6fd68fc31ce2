namespace ILGame
{
    /// <summary>
    /// Values 14 to 19 are unassigned, and Mail at 999 sits apart from the chat channels.
    /// </summary>
    public enum ChannelType
    {
        FRIEND = 0,//="0">私聊
        TEAM = 1,//="1">队聊
        CLAN = 2,//="2">家族
        WORLD = 3,//="3">世界	
        NEARBY = 4,//="4">附近
        SYSTEM = 5,//="5">系统
        RUMOR = 6,//="6">传闻
        HORN = 7,//="7">角色喇叭
        LOOP = 8,//循环消息
        CURRENT = 9,//计时消息
        REMIND = 10,//="10">挑战
        HELP = 11,//="11">求助
        ALL = 12,//="12">综合
        HOSTERY = 13,//黑名单
        LOCAL_WORLD = 20,//本地世界聊天
        CAMP = 21,     //阵营聊天
        Mail = 999,    //发送邮件
    }

    /// <summary>
    /// NORMAL is 0, so a default state is not blocked.
    /// </summary>
    public enum ChatState
    {
        NORMAL = 0,
        BLOCKED = 1,
    }

    /// <summary>
    /// 聊天频道
    /// </summary>
    public enum ChatSelectType
    {
        Chat_All = 0,
        Chat_Friend = 1,
        Chat_Team = 2,
        Chat_Family = 3,
        Chat_Local = 4,
        Chat_Arround = 5,
        Chat_Global = 6,
        Chat_System = 7,
        Chat_Mail = 8,
        Chat_Camp = 9,
    }

    /// <summary>
    /// The leading underscores are there because C# identifiers cannot begin with a digit.
    /// </summary>
    public enum ChannelPackageTypePC
    {
        bear = 5,
        _7k7k = 80,
        _4399 = 84,
    }
}
