/// <summary>
/// Ids named by their number.
/// </summary>
public static class RedDotConst
{
    public const int RewardView504 = 504;
}
