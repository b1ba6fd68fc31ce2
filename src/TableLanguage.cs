/// <summary>
/// Language table ids; each ELanguageID value is the number in its name.
/// </summary>
public static class TableLanguage
{
    public enum ELanguageID
    {
        _70707 = 70707,
        _70920 = 70920,
        _71212 = 71212,
        _71270 = 71270,
        _71271 = 71271,
        _610062 = 610062,
        _900008 = 900008,
    }
}
