/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum ConditionsRedDotType
{
    BraveRewardPackage = 0,
    BraveRewardThroughPack = 1,
    BraveRewardElitePacck = 2,
    BravePrayerReward = 3,
}
