/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum VipRewardStatus
{
    GIFT_TYPE_AVAILABLE = 0,
    GIFT_TYPE_MUST_AVAILABLE = 1,
}
