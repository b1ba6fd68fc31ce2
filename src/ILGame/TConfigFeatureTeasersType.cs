namespace ILGame
{
    /// <summary>
    /// ConfigFeatureTeasersVO.type (number not known here).
    /// </summary>
    public enum TConfigFeatureTeasersType
    {
        问卷调查 = 1,
    }
}
