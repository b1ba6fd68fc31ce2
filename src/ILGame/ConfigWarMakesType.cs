namespace ILGame
{
    /// <summary>
    /// Kinds of war-makes tables in ConfigWarMakesVO.type (the limited activities use 1, 2, 3 and 5).
    /// </summary>
    public enum ConfigWarMakesType
    {
        ExpType = 6,     // 熔战
        Exp2Type = 7,    // 重生战
        DoingCase = 8,
        DoingCase2 = 9,
        DoingCase3 = 10,
    }
}
