/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum RedTypeEnum
{
    ChatType = 0,
    FriendsChatType = 1,
}
