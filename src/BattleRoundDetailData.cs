/// <summary>
/// The round number and the action countdown that the battle screen refreshes from.
/// </summary>
public class BattleRoundDetailData
{
    public int round;
    public int timer;
}
