/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum EChatMessageData
{
    PLAYER_NAME = 0,
    TEXT_CLICK = 1,
    CHAT_VOICE = 2,
}
