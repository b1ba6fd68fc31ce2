namespace ILGame
{
    /// <summary>
    /// TData.mType values (as GThingType).
    /// </summary>
    public static class ENUM_DATATYPE
    {
        public const int DT_THING = 0;
    }
}
