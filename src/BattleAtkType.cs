/// <summary>
/// Display flags for AttackListInfo.attackType and attackTypeTwo, beside the attribute flags of
/// BaseCommandProcessor.getAttriType (DODGE is the same 32).
/// </summary>
public static class BattleAtkType
{
    public const int NONE = 0;
    public const int DODGE = 32;
    public const int NO_DEFENCE = 0x20000;
    public const int BLACK_TAG = 0x40000;
    public const int DIE_CANCEL = 0x80000;
}
