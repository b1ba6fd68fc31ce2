/*
 * Numbers condition functions; PlayerLevel, with 1, is the only one.
 */
namespace GameCondition
{
    public enum ConditionFuncType
    {
        PlayerLevel = 1,
    }
}
