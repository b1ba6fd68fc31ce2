/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum EPetStatus
{
    Fight = 0,
    Trusteeship = 1,
}
