/// <summary>
/// Ids named by their number.
/// </summary>
public static class ConstTips
{
    public const int TEXT_ID_26 = 26;
    public const int TEXT_ID_560040 = 560040;
}
