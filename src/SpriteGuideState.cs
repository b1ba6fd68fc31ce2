/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum SpriteGuideState
{
    Idle = 0,
    Playing = 1,
}
