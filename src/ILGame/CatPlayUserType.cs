namespace ILGame
{
    /// <summary>
    /// Kinds of role data reported to the SDK (SdkMgr.SubmitData).
    /// </summary>
    public enum CatPlayUserType
    {
        TYPE_CREATE_ROLE = 1,
        TYPE_ENTER_SERVER = 2,
        LevelUp = 3,
        TYPE_UPDATE_NAME = 4,
        ENTER_GAME_INFO = 5,
    }
}
