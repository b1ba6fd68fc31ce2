/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum WaitSocialMsgType
{
    Stars = 0,
    FShared = 1,
}
