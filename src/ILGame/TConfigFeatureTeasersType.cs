namespace ILGame
{
    /// <summary>
    /// ConfigFeatureTeasersVO.type: the notice's survey is type 2, the type whose answers LoginProxy keeps for AdviseWindow.
    /// </summary>
    public enum TConfigFeatureTeasersType
    {
        问卷调查 = 2,
    }
}
