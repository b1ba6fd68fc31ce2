/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum MatchState
{
    card = 0,
    cancel = 1,
}
