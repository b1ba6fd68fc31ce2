/// <summary>
/// Ids of the battle's own tips.
/// </summary>
public static class BattleDef
{
    public const int OUT_PET_TIPS = 1;
}
