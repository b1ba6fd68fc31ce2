/*
 * Builds a single-condition check from one config entry: the condition type comes from vo.type and
 * its arguments are copied from vo.parameter.
 */
namespace GameCondition
{
    public class NormalFunction : FunctionBase
    {
        public ILGame.ConfigFunctionOpenVO Config { get; private set; }

        public NormalFunction(ILGame.ConfigFunctionOpenVO vo)
        {
            Config = vo;
            ConditionType = (FunctionType)vo.ID;
            ConditionFuncs = new ConditionFuncType[] { (ConditionFuncType)vo.type };
            Args = new int[1][];
            // For example, vo.parameter {a, b} becomes Args[0] = {a, b}, paired with the only
            // entry in ConditionFuncs.
            Args[0] = new int[vo.parameter.Count];
            for (int i = 0; i < vo.parameter.Count; i++)
            {
                Args[0][i] = vo.parameter[i];
            }
        }
        public override bool CheckCondition()
        {
            return base.CheckCondition();
        }
    }
}
