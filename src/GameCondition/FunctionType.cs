/*
 * Numbers three function kinds, 1 to 3: pet, partner and battle summon.
 */
namespace GameCondition
{
    public enum FunctionType
    {
        Pet = 1,
        Partner = 2,
        BattleSummon = 3,
    }
}
