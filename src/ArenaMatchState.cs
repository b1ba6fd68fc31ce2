/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum ArenaMatchState
{
    Match_Hit = 0,
    Match_Ing = 1,
}
