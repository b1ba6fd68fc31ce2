namespace ILGame
{
    /// <summary>
    /// Keys of ReqSystemSettingItem (as SettingType).
    /// </summary>
    public enum PBSystemSettingType
    {
        EvaluateSet = 14,
    }
}
