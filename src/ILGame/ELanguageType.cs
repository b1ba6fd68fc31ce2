namespace ILGame
{
    /// <summary>
    /// Game language: 0 simplified Chinese, 1 traditional, 2 English.
    /// </summary>
    public enum ELanguageType
    {
        Tradition = 1,
        English = 2,
    }
}
