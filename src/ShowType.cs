/// <summary>
/// The page of the brawl match view's isShow controller.
/// </summary>
public enum ShowType
{
    Normal = 0,
    Integral = 1,
    Player = 2,
}
