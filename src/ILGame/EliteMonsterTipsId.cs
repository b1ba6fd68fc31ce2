namespace ILGame
{
    /// <summary>
    /// Notice ids of the elite monster confirm dialogs (numbers not known here; sequential).
    /// </summary>
    public enum EliteMonsterTipsId
    {
        SummonQuickEnSure = 1,
        StartAllotSensure = 2,
    }
}
